// Stands in for the Android system's own part, which the phone's stand-in and the tests drive:
// it starts the app's launcher activity, delivers the user's taps, typed text, row taps and
// long-presses, rotates the screen, closes dialogs, and keeps the last toast and the intents
// started (the browser's stand-in). It finds the app's resources through its ResourceDesigner
// attribute.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class Host
    {
        public static readonly List<Intent> Started = new List<Intent>();

        public static Activity Activity { get; private set; }
        public static Dialog Dialog { get; internal set; }
        public static string Toast { get; internal set; }

        /// <summary>What the user sees and touches: an open dialog covers the activity.</summary>
        public static View Screen => Dialog?.ContentView ?? Activity.ContentView;

        public static ListView List => Tree(Screen, true).OfType<ListView>().First();

        private static Assembly App => AppDomain.CurrentDomain.GetAssemblies()
            .First(a => a.GetCustomAttribute<ResourceDesignerAttribute>()?.IsApplication == true);

        public static string ResourceFolder => Path.Combine(Path.GetDirectoryName(App.Location), "Resources");

        /// <summary>Starts the app's [Activity(MainLauncher = true)] on the given shared storage.</summary>
        public static Activity Start(Assembly app, string storage)
        {
            Android.OS.Environment.ExternalStorageDirectory = new Java.IO.File(Path.GetFullPath(storage));
            Started.Clear();
            Dialog = null;
            Toast = null;
            Type launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Activity = (Activity)Activator.CreateInstance(launcher);
            Activity.Create(null);
            return Activity;
        }

        /// <summary>
        /// A rotation: the activity saves its state and goes, with its dialog, and a new one of its
        /// class is created from that state.
        /// </summary>
        public static void Rotate()
        {
            Bundle state = new Bundle();
            Activity.SaveInstanceState(state);
            Dialog = null;
            Activity = (Activity)Activator.CreateInstance(Activity.GetType());
            Activity.Create(state);
        }

        /// <summary>A constant of the app's Resource class, such as ("Id", "btnMenu").</summary>
        public static int Value(string kind, string name)
        {
            FieldInfo field = Resources(kind).GetField(name) ?? throw new ArgumentException("no " + kind + " " + name);
            return (int)field.GetValue(null);
        }

        public static string Name(string kind, int value)
        {
            return Resources(kind).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == value)?.Name;
        }

        private static Type Resources(string kind)
        {
            return App.GetType(App.GetCustomAttribute<ResourceDesignerAttribute>().FullName + "+" + kind);
        }

        /// <summary>The view and those below it, leaving out hidden ones when shownOnly is set.</summary>
        public static IEnumerable<View> Tree(View root, bool shownOnly)
        {
            if (shownOnly && root.Visibility != ViewStates.Visible)
                yield break;
            yield return root;
            foreach (View child in root.Children)
                foreach (View view in Tree(child, shownOnly))
                    yield return view;
        }

        /// <summary>A list's rows in the order of their positions: header views first.</summary>
        public static IEnumerable<View> Rows(ListView list)
        {
            foreach (View header in list.HeaderViews)
                yield return header;
            for (int i = 0; i < (list.Adapter?.Count ?? 0); i++)
                yield return list.Adapter.GetView(i, null, list);
        }

        /// <summary>A view's text, or an image's drawable name; null for other views.</summary>
        public static string Text(View view)
        {
            if (view is ImageView image)
                return Name("Drawable", image.ImageResource);
            return (view as TextView)?.Text;
        }

        /// <summary>The shown texts of a row, joined.</summary>
        public static string Texts(View row)
        {
            return string.Join(" | ", Tree(row, true).Select(Text).Where(t => t != null));
        }

        public static View Find(int id)
        {
            return Tree(Screen, true).FirstOrDefault(v => v.Id == id) ?? throw new ArgumentException("no view " + Name("Id", id) + " shown");
        }

        public static void Tap(int id)
        {
            Find(id).PerformClick();
        }

        public static void Type(int id, string text)
        {
            ((EditText)Find(id)).Text = text;
        }

        public static void Item(int position)
        {
            ListView list = Row(position);
            list.PerformItemClick(position);
        }

        /// <summary>A long-press goes to the fragment that registered the list for a context menu.</summary>
        public static void Hold(int position)
        {
            ListView list = Row(position);
            list.ContextMenuOwner?.OnCreateContextMenu(null, list, null);
        }

        public static void Back()
        {
            Dialog = null;
        }

        private static ListView Row(int position)
        {
            ListView list = List;
            if (position < 0 || position >= list.HeaderViews.Count + (list.Adapter?.Count ?? 0))
                throw new ArgumentException("no row " + position);
            return list;
        }
    }
}
