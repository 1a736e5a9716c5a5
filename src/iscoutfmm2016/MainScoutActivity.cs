/*
 * Shows the visible entries of the shared storage, sorted by name, in a list. Tapping a folder
 * loads that folder's entries into the same adapter. Tapping a file reads it as a database and
 * keeps only the people whose PlayingDataID is not -1. On success the layout becomes the scout
 * panel, and its three buttons swap fragments in panelContainer. The open path is kept in the
 * instance state, so after a rotation OnCreate runs the same Open again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using FMMObjects;
using iscoutfmm2016.dalleno.Adaptors;
using iscoutfmm2016.dalleno.Fragments;
using iscoutfmm2016.dalleno.Helpers;

namespace iscoutfmm2016
{
    /// <summary>
    /// Opens on a file browser over the shared storage; a database picked there opens the scout
    /// panel on its players.
    /// </summary>
    [Activity(Label = "Scout 2016 Lite", MainLauncher = true)]
    public class MainScoutActivity : FragmentActivity
    {
        /// <summary>The panel that the showing fragment reported.</summary>
        public int Panel;
        private FileListAdapter fileListAdapter;
        private const string OpenDatabase = "database";
        /// <summary>The path of the open database.</summary>
        private string database;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.FileBrowser);
            fileListAdapter = new FileListAdapter(this, Entries(new DirectoryInfo(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath)));
            ListView listView = FindViewById<ListView>(Resource.Id.listView);
            listView.Adapter = fileListAdapter;
            // The tapped row's position is mapped back to its entry through the adapter, so the
            // list and the adapter must stay in step.
            listView.ItemClick += (sender, e) => Open(fileListAdapter.GetItem(e.Position));
            // After a rotation, the database that was open opens again.
            string saved = savedInstanceState?.GetString(OpenDatabase);
            if (saved != null)
                Open(new FileInfo(saved));
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Until a file has been opened, database is null, so the saved value is null and
            // OnCreate reopens nothing.
            outState.PutString(OpenDatabase, database);
        }

        public void OnFragmentInteraction(int panel)
        {
            Panel = panel;
        }

        private static List<FileSystemInfo> Entries(DirectoryInfo directory)
        {
            // OrderBy on Name uses the default string comparer, so folders and files are mixed
            // together in one name order.
            return directory.GetFileSystemInfos().Where(f => f.IsVisible()).OrderBy(f => f.Name).ToList();
        }

        /// <summary>A folder shows its entries; a file is read as a database.</summary>
        private void Open(FileSystemInfo entry)
        {
            if (entry.IsDirectory())
            {
                fileListAdapter.AddDirectoryContents(Entries((DirectoryInfo)entry));
                return;
            }
            List<Person> players;
            try
            {
                // Only people whose PlayingDataID is not -1 reach the player list.
                players = Database.ReadPeople(entry.FullName).Where(p => p.PlayingDataID != -1).ToList();
            }
            catch (Exception e) when (e is IOException || e is ArgumentException)
            {
                Toast.MakeText(this, entry.Name + " is not a database.", ToastLength.Short).Show();
                return;
            }
            // This is set only after a successful read, so a file that fails leaves the earlier
            // path to be saved.
            database = entry.FullName;
            SetContentView(Resource.Layout.MainScoutPanel);
            // Each tap builds a new fragment, over the same players list.
            FindViewById<Button>(Resource.Id.btnPlayers).Click += (sender, e) => ShowPage(new MainPlayerListFragment(players));
            FindViewById<Button>(Resource.Id.btnStaff).Click += (sender, e) => ShowPage(new MainStaffListFragment());
            FindViewById<Button>(Resource.Id.btnShortList).Click += (sender, e) => ShowPage(new MainShortListFragment());
            ShowPage(new MainPlayerListFragment(players));
        }

        private void ShowPage(Android.Support.V4.App.Fragment page)
        {
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.panelContainer, page).Commit();
        }
    }
}
