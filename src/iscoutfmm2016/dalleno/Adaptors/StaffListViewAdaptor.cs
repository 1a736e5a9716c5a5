/*
 * Lists staff members, filling one StaffListItem row per Person with name, club, role, coaching
 * labels and current and potential ability. The adapter reads straight from the list it was given
 * rather than a copy.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using FMMObjects;

namespace iscoutfmm2016.dalleno.Adaptors
{
    public class StaffListViewAdaptor : BaseAdapter<Person>
    {
        private readonly IList<Person> _items;
        private readonly Context _context;

        public StaffListViewAdaptor(Context context, IList<Person> items)
        {
            _items = items;
            _context = context;
        }

        /// <summary>
        /// Position is both the index into the list and the item ID returned by GetItemId.
        /// </summary>
        public override Person this[int position] => _items[position];
        public override int Count => _items.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var staffMember = _items[position];
            var view = convertView;

            // Recycled views are reused as they are; every text field is set below, so no stale
            // values stay.
            if (view == null) // no view to re-use, create new
                view = LayoutInflater.FromContext(_context).Inflate(Resource.Layout.StaffListItem, parent, false);

            view.FindViewById<TextView>(Resource.Id.staffListFullName).Text = staffMember.FullName;

            view.FindViewById<TextView>(Resource.Id.staffListClubName).Text = staffMember.ClubName;

            // Missing labels show "-": a null role short name, null CoachData, or a null badge or
            // aptitude label.
            view.FindViewById<TextView>(Resource.Id.staffListClubRoleName).Text =
                staffMember.ClubRoleShortName ?? "-";

            view.FindViewById<TextView>(Resource.Id.staffListCoachingType).Text =
                staffMember.CoachData == null ? "-" : staffMember.CoachData.CoachingTypeShortString;

            view.FindViewById<TextView>(Resource.Id.staffListCoachingBadge).Text =
                staffMember.CoachData?.CoachingBadgeShortString ?? "-";

            view.FindViewById<TextView>(Resource.Id.staffListCoachingAptitude).Text =
                staffMember.CoachData?.CoachingAptitudeShortString ?? "-";


            // Abilities are shown as plain decimal numbers taken from NonPlayingData.
            view.FindViewById<TextView>(Resource.Id.staffListCA).Text =
                Convert.ToString(staffMember.NonPlayingData.CurrentAbility);

            view.FindViewById<TextView>(Resource.Id.staffListPA).Text =
                Convert.ToString(staffMember.NonPlayingData.PotentialAbility);


            return view;
        }
    }
}
