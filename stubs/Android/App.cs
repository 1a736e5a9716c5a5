// Stands in for Android's App part: activities, the application's context and dialogs.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        /// <summary>The view that SetContentView put on the screen.</summary>
        public View ContentView { get; private set; }

        public LayoutInflater LayoutInflater => new LayoutInflater();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        /// <summary>Creates the activity, from the state that its predecessor saved, if any.</summary>
        internal void Create(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
            Started();
        }

        internal virtual void Started()
        {
        }

        internal void SaveInstanceState(Bundle outState)
        {
            OnSaveInstanceState(outState);
        }

        public void SetContentView(int layoutResID)
        {
            ContentView = LayoutInflater.Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return ContentView.FindViewById<T>(id);
        }

        /// <summary>Every intent goes to the browser's stand-in, which keeps it.</summary>
        public void StartActivity(Intent intent)
        {
            Host.Started.Add(intent);
        }
    }

    public static class Application
    {
        public static Context Context { get; } = new Context();
    }

    public class Dialog : Java.Lang.Object
    {
        /// <summary>
        /// The context is ignored here, unlike Android's Dialog, which takes its theme and window
        /// from it.
        /// </summary>
        public Dialog(Context context)
        {
        }

        public View ContentView { get; private set; }

        public void SetContentView(int layoutResID)
        {
            ContentView = new LayoutInflater().Inflate(layoutResID, null);
        }

        public View FindViewById(int id)
        {
            return ContentView.FindViewById(id);
        }

        public void Show()
        {
            // Android opens the dialog in its own window, but this stub only records it as Host's
            // one dialog and replaces any dialog shown before.
            Host.Dialog = this;
        }
    }
}
