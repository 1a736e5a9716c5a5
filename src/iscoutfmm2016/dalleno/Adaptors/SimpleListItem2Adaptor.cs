/*
 * Shows each string pair in the platform two-line list item, first item on the top line and second
 * below.
 */
using System;
using Android.Graphics.Drawables;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace iscoutfmm2016.dalleno.Adaptors
{
    public class SimpleListItem2Adaptor : ArrayAdapter<Tuple<string, string>>
    {
        private Android.App.Activity context;
        
        public SimpleListItem2Adaptor(Android.App.Activity context, IList<Tuple<string, string>> objects) :
            base(context, Android.Resource.Id.Text1, objects)
        {
            this.context = context;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Inflates a fresh view with no parent on every call, so no state from a recycled row
            // carries over.
            View view = context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItem2, null);

            var row = GetItem(position);
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = row.Item1;
            view.FindViewById<TextView>(Android.Resource.Id.Text2).Text = row.Item2;
            
            return view;
        }
    }
}
