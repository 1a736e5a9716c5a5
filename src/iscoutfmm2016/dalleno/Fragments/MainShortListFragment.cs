/*
 * Inflates the short-list layout, wires its menu button to open a fixed web page in a browser, and
 * adds a header row to the list view. SetListView reads the view field, so it only works after
 * OnCreateView has assigned it. No adapter or player data is given to the list.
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
using iscoutfmm2016.dalleno.Helpers;

namespace iscoutfmm2016.dalleno.Fragments
{
  public class MainShortListFragment : Android.Support.V4.App.Fragment
  {
    public View view;
    public ListView listView;
    public override View OnCreateView(Android.Views.LayoutInflater inflator, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
    {
      view = inflator.Inflate(iscoutfmm2016.Resource.Layout.MainShortListFragment, container, false);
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
      // view must already be assigned by OnCreateView, or this lookup fails.
      listView = view.FindViewById<ListView>(Resource.Id.listView);
      // Reuses the player row layout as the header, so the columns line up with player rows.
      View listHeader = View.Inflate(Activity, iscoutfmm2016.Resource.Layout.MainPlayerListRow, null);
      listView.AddHeaderView(listHeader);
    }

  }
}
