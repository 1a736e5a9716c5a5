/*
 * Fills rows of the MainPlayerListRow layout from a list of people, by position. A row passed in
 * as convertView is refilled; otherwise a new one is inflated. The name, club and value text views
 * get FullName, Job and Value.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using FMMObjects;

namespace iscoutfmm2016.dalleno.Adaptors
{
    /// <summary>
    /// Shows one row per player with name, club and value.
    /// </summary>
    public class PlayerListViewAdaptor : BaseAdapter<Person>
    {
        private readonly IList<Person> _items;
        private readonly Context _context;

        public PlayerListViewAdaptor(Context context, IList<Person> items)
        {
            _items = items;
            _context = context;
        }

        public override Person this[int position] => _items[position];
        public override int Count => _items.Count;

        public override long GetItemId(int position)
        {
            // The id is just the position, so it changes when the list is reordered.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var player = _items[position];
            var view = convertView;

            if (view == null) // no view to re-use, create new
                view = LayoutInflater.FromContext(_context).Inflate(Resource.Layout.MainPlayerListRow, parent, false);

            view.FindViewById<TextView>(Resource.Id.name).Text = player.FullName;

            view.FindViewById<TextView>(Resource.Id.club).Text = player.Job;

            // Convert.ToString formats the value with the current culture.
            view.FindViewById<TextView>(Resource.Id.value).Text = Convert.ToString(player.Value);

            return view;
        }
    }
}
