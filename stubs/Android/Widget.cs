// Stands in for Android's Widget part: text, buttons, images, lists, adapters and toasts.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; } = "";
    }

    public class Button : TextView
    {
    }

    public class EditText : TextView
    {
    }

    public class ImageView : View
    {
        /// <summary>The drawable's id, for the host to show; Android keeps it to itself.</summary>
        public int ImageResource { get; private set; }

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
        }
    }

    public class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
        internal readonly List<View> HeaderViews = new List<View>();

        public BaseAdapter Adapter { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public void AddHeaderView(View v)
        {
            HeaderViews.Add(v);
        }

        /// <summary>A tap on a row; the header views come first in the positions.</summary>
        internal void PerformItemClick(int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(position));
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public virtual long GetItemId(int position)
        {
            return position;
        }

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        /// <summary>
        /// Empty here, while Android's call makes the attached list redraw its rows.
        /// </summary>
        public void NotifyDataSetChanged()
        {
        }

        public void NotifyDataSetInvalidated()
        {
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    /// <summary>Keeps the list it is given and changes it in place, as Android does.</summary>
    public abstract class ArrayAdapter<T> : BaseAdapter
    {
        private readonly IList<T> objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            // Context and resource id are ignored, while Android builds each row's view from that
            // resource.
            this.objects = objects;
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects)
            : this(context, textViewResourceId, objects)
        {
        }

        public override int Count => objects.Count;

        public T GetItem(int position)
        {
            return objects[position];
        }

        public void Clear()
        {
            objects.Clear();
        }

        public void AddAll(ICollection<T> collection)
        {
            foreach (T item in collection)
                objects.Add(item);
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        private string text;

        /// <summary>
        /// Context and duration are ignored, and Show only stores the text in Host.Toast, where
        /// Android draws the toast on screen for that long.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast { text = text };
        }

        public void Show()
        {
            Host.Toast = text;
        }
    }
}
