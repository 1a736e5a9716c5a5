// Stands in for Android's Views part: views, view groups and the inflater, which builds a view
// per element of the app's layout files (Resources/layout/NAME.axml beside the app's dll).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using Fragment = Android.Support.V4.App.Fragment;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View : Java.Lang.Object
    {
        internal Fragment ContextMenuOwner;

        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public event EventHandler Click;

        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return LayoutInflater.FromContext(context).Inflate(resource, root);
        }

        public bool PerformClick()
        {
            // This always returns true, while Android returns true only when a click listener was
            // called.
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public View FindViewById(int id)
        {
            return Host.Tree(this, false).FirstOrDefault(v => v.Id == id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        internal override IEnumerable<View> Children => children;

        public void AddView(View child)
        {
            children.Add(child);
        }

        public void RemoveAllViews()
        {
            children.Clear();
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace Schema = "http://schemas.android.com/apk/res/android";

        public static LayoutInflater FromContext(Context context)
        {
            return new LayoutInflater();
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view;
            if (resource == Android.Resource.Layout.SimpleListItem2)
            {
                ViewGroup twoLines = new ViewGroup();
                twoLines.AddView(new TextView { Id = Android.Resource.Id.Text1 });
                twoLines.AddView(new TextView { Id = Android.Resource.Id.Text2 });
                view = twoLines;
            }
            else
            {
                view = Build(XElement.Load(Path.Combine(Host.ResourceFolder, "layout", Host.Name("Layout", resource) + ".axml")));
            }
            if (attachToRoot)
                root.AddView(view);
            // With attachToRoot set, this returns the inflated view, while Android returns root.
            return view;
        }

        private static View Build(XElement element)
        {
            // An element with no matching widget class becomes a plain ViewGroup, while Android
            // fails to inflate an unknown class.
            Type type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName) ?? typeof(ViewGroup);
            View view = (View)Activator.CreateInstance(type);
            string id = (string)element.Attribute(Schema + "id");
            if (id != null)
                view.Id = Host.Value("Id", id.Substring(id.IndexOf('/') + 1));
            if (view is TextView text)
                text.Text = (string)element.Attribute(Schema + "text") ?? "";
            string visibility = (string)element.Attribute(Schema + "visibility");
            if (visibility != null)
                view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            foreach (XElement child in element.Elements())
                ((ViewGroup)view).AddView(Build(child));
            return view;
        }
    }

    public interface IContextMenu
    {
    }

    public interface IContextMenuContextMenuInfo
    {
    }

    public interface IMenuItem
    {
    }
}
