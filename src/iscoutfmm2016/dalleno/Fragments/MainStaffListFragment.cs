/*
 * Inflates the staff-list layout, wires its menu button to open a fixed web page in a browser, and
 * adds a header row to the list view. SetListView depends on the view field set in OnCreateView,
 * so it must run after that assignment. setList is declared here but is never changed.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using FMMObjects;

namespace iscoutfmm2016.dalleno.Fragments
{
  public class MainStaffListFragment : Android.Support.V4.App.Fragment
  {
    public ListView listView;
    public View view;
    public bool setList = false;
    public MainStaffListFragment() { }




    public override View OnCreateView(Android.Views.LayoutInflater inflator, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
    {
      view = inflator.Inflate(iscoutfmm2016.Resource.Layout.MainStaffListFragment, container, false);
        Button buttonMenu = view.FindViewById<Button>(iscoutfmm2016.Resource.Id.btnMenu);
        buttonMenu.Click += (o, e) =>
        {
            var uri = Android.Net.Uri.Parse("http://scout-app.example/Apps/redirect2016.html");
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        };
        SetListView();
      return view;
    }

    public void SetListView()
    {
      listView = view.FindViewById<ListView>(Resource.Id.listView);
      // The header uses the staff row layout, unlike the player and short lists, which use the
      // player row layout.
      View listHeader = View.Inflate(Activity, iscoutfmm2016.Resource.Layout.MainStaffListRow, null);
      listView.AddHeaderView(listHeader);
    }

  }
}
