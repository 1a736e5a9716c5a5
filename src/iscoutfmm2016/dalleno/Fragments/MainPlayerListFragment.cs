/*
 * Shows a list of Person records with a header row, plus a filter panel that narrows the list by
 * name and a reset that restores it. OnCreateView inflates the layout into the shared view field,
 * and every Set method reads from that field, so they must run after it. SetListView must also run
 * before SetListViewClick, because it assigns listView. The menu button, row taps, long presses
 * and context item selections all end at a web page opened in a browser, either directly or
 * through a popup dialog. filterVis is shared by the toggle, search and reset handlers to track
 * whether the filter panel is showing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using FMMObjects;
using Android.Content.Res;
using iscoutfmm2016.dalleno.Adaptors;

namespace iscoutfmm2016.dalleno.Fragments
{
  public class MainPlayerListFragment : Android.Support.V4.App.Fragment
  {
    public ListView listView;
    public View view;
    /// <summary>
    /// Mirrors the filter panel's visibility. The toggle, search and reset handlers each set it
    /// together with panelFilters, so the next toggle tap flips the panel the right way.
    /// </summary>
    public bool filterVis = false;
    private string path = "";
    /// <summary>
    /// True after a search has replaced the adapter with filtered results, false after a reset
    /// restores the full list.
    /// </summary>
    public bool setList = false;
    /// <summary>
    /// PlayerPeople is the full list given to the constructor. filterList either points at that
    /// same list or at a filtered copy built by a search.
    /// </summary>
    public List<Person> PlayerPeople, filterList;
    public ListView sListView;
    public EditText inputName;
    public EditText iContractExpDate;

    /// <summary>
    /// The system recreates a fragment through this constructor after a rotation; the activity then
    /// opens its database again and shows a new list.
    /// </summary>
    public MainPlayerListFragment() : this(new List<Person>()) { }

    /// <summary>
    /// Stores the caller's list by reference, so later changes the caller makes to that list are
    /// seen by reset and search.
    /// </summary>
    public MainPlayerListFragment(List<Person> playerPeople)
    {
      this.PlayerPeople = playerPeople;
    }


    //Generic Methods
    public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflator, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
    {
      view = inflator.Inflate(iscoutfmm2016.Resource.Layout.MainPlayerListFragment, container, false);
      Button filterBtn = view.FindViewById<Button>(iscoutfmm2016.Resource.Id.filterClick);
      View panelFilters = view.FindViewById(iscoutfmm2016.Resource.Id.panelFilters);
      // The panel starts hidden on every view creation, and filterVis is reset to match, so the
      // first tap on the filter button shows it.
      panelFilters.Visibility = ViewStates.Gone;
      filterVis = false;
      filterBtn.Click += delegate
      {
        if (!filterVis)
        {
          panelFilters.Visibility = ViewStates.Visible;
          filterVis = true;
        }
        else
        {
          panelFilters.Visibility = ViewStates.Gone;
          filterVis = false;
        }
      };
        Button buttonMenu = view.FindViewById<Button>(iscoutfmm2016.Resource.Id.btnMenu);
        buttonMenu.Click += (o, e) =>
        {
            var uri = Android.Net.Uri.Parse("http://scout-app.example/Apps/redirect2016.html");
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        };
        // Order matters: SetListView assigns listView, which SetListViewClick and the search and
        // reset handlers use.
        SetListView();
      SetSearchButton();
      SetResetButton();
      SetListViewClick(inflator);
      ((MainScoutActivity)Activity).OnFragmentInteraction(Resource.Layout.MainScoutPanel);
      return view;
    }

    public void SetListView()
    {
      listView = view.FindViewById<ListView>(Resource.Id.listView);
      // The header is added as a list row, so it takes position 0 and the first player appears at
      // position 1 in item-click positions.
      View listHeader = View.Inflate(Activity, iscoutfmm2016.Resource.Layout.MainPlayerListRow, null);
      listView.AddHeaderView(listHeader);
      listView.Adapter = new PlayerListViewAdaptor(Activity, PlayerPeople);
      this.RegisterForContextMenu(listView);
    }

    public void SetSearchButton()
    {
      Button searchButton = (Button)view.FindViewById(Resource.Id.btn_search);
      searchButton.Click += delegate(object o, EventArgs e)
      {
        inputName = view.FindViewById<EditText>(Resource.Id.filterName);
        String iName = inputName.Text;
        // Starts from the full list. When the name box is empty, the unfiltered list is shown
        // again.
        filterList = PlayerPeople;
        if (iName != "" && iName != string.Empty && iName != null)
        {
            // Both sides are lowercased, so the match ignores case. For example, "SON" matches any
            // FullName containing "son". ToList builds a new list, so PlayerPeople itself is never
            // reduced.
            filterList = filterList.Where(p => p.FullName.ToLower().Contains(iName.ToLower())).ToList<Person>();
        }
        // A new adapter is built for each search instead of changing the existing one.
        listView.Adapter = new PlayerListViewAdaptor(Activity, filterList);
        setList = true;
        View filters = view.FindViewById(Resource.Id.panelFilters);
        filters.Visibility = ViewStates.Gone;
        filterVis = false;
      };
    }

    public void SetResetButton()
    {
        Button resetButton = (Button)view.FindViewById(Resource.Id.btn_reset);
      resetButton.Click += delegate(object o, EventArgs e)
      {
          inputName = view.FindViewById<EditText>(Resource.Id.filterName);
          inputName.Text = "";
        // Clears the name box and rebuilds the adapter over the full PlayerPeople list, undoing
        // any search.
        listView.Adapter = new PlayerListViewAdaptor(Activity, PlayerPeople);
        setList = false;
        View filters = view.FindViewById(Resource.Id.panelFilters);
        filters.Visibility = ViewStates.Gone;
        filterVis = false;
      };
    }

    //List View Click Method
    public void SetListViewClick(Android.Views.LayoutInflater inflator)
    {
      // The tapped position is not read, so every row, including the header, opens the same
      // MainPopUp dialog, whose button opens the web page.
      listView.ItemClick += delegate(object s, AdapterView.ItemClickEventArgs e)
      {
            Dialog dialog = new Dialog(Activity);
            dialog.SetContentView(Resource.Layout.MainPopUp);
            Button buttonMenu = (Button)(dialog.FindViewById(Resource.Id.btnMenu));
            buttonMenu.Click += (o, args) =>
            {
                var uri = Android.Net.Uri.Parse("http://scout-app.example/Apps/redirect2016.html");
                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
            dialog.Show();
      };
    }

    /// <summary>
    /// Runs on long press, because SetListView registered listView for context menus. It shows the
    /// popup dialog instead of adding menu items.
    /// </summary>
    public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
    {
      if (v.Id == Resource.Id.listView)
      {
            Dialog dialog = new Dialog(Activity);
            dialog.SetContentView(Resource.Layout.MainPopUp);
            Button buttonMenu = (Button)(dialog.FindViewById(Resource.Id.btnMenu));
            buttonMenu.Click += (o, e) =>
            {
                var uri = Android.Net.Uri.Parse("http://scout-app.example/Apps/redirect2016.html");
                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
            dialog.Show();
      }
    }

    public override bool OnContextItemSelected(IMenuItem item)
    {
        // UserVisibleHint limits the dialog to the fragment the user currently sees, so fragments
        // hidden in the same activity stay silent.
        if (UserVisibleHint)
        {
            Dialog dialog = new Dialog(Activity);
            dialog.SetContentView(Resource.Layout.MainPopUp);
            Button buttonMenu = (Button)(dialog.FindViewById(Resource.Id.btnMenu));
            buttonMenu.Click += (o, e) =>
            {
                var uri = Android.Net.Uri.Parse("http://scout-app.example/Apps/redirect2016.html");
                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
            dialog.Show();
        }
        // Returning false reports the selection as unhandled, so Android keeps offering it to
        // other handlers.
        return false;
    }

    public void OnResume()
    {
      base.OnResume();
    }
  }


}
