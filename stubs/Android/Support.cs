// Stands in for Android's support library: fragments, and a fragment manager whose transaction
// puts a fragment's view into its container at once and that keeps the fragments through a
// rotation.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }
        public bool UserVisibleHint { get; set; } = true;

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
        }

        public virtual bool OnContextItemSelected(IMenuItem item)
        {
            return false;
        }

        /// <summary>A long-press on the view then goes to this fragment.</summary>
        public void RegisterForContextMenu(View view)
        {
            view.ContextMenuOwner = this;
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }
    }

    public class FragmentActivity : Activity
    {
        private const string Saved = "android:fragment:";

        /// <summary>The fragment in each container, by the container's id.</summary>
        internal readonly Dictionary<int, Fragment> Fragments = new Dictionary<int, Fragment>();

        /// <summary>Restored fragments whose views wait for the activity to start.</summary>
        internal readonly HashSet<int> Waiting = new HashSet<int>();

        public FragmentManager SupportFragmentManager => new FragmentManager(this);

        /// <summary>
        /// As the system does, brings back each saved fragment as a new object of its class, made
        /// through its parameterless constructor.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            foreach (var saved in savedInstanceState?.Strings.Where(s => s.Key.StartsWith(Saved)) ?? [])
            {
                int id = int.Parse(saved.Key.Substring(Saved.Length));
                Fragments[id] = (Fragment)Activator.CreateInstance(Type.GetType(saved.Value));
                Fragments[id].Activity = this;
                Waiting.Add(id);
            }
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            foreach (var fragment in Fragments)
                outState.PutString(Saved + fragment.Key, fragment.Value.GetType().AssemblyQualifiedName);
        }

        /// <summary>A restored fragment's view goes into its container, which must be on the screen.</summary>
        internal override void Started()
        {
            foreach (int id in Waiting)
            {
                ViewGroup container = FindViewById<ViewGroup>(id) ?? throw new InvalidOperationException("No view found for id " + id);
                container.AddView(Fragments[id].OnCreateView(LayoutInflater, container, null));
            }
            Waiting.Clear();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity activity;

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(activity);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentActivity activity;
        private int containerViewId;
        private Fragment fragment;

        internal FragmentTransaction(FragmentActivity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            this.containerViewId = containerViewId;
            this.fragment = fragment;
            return this;
        }

        public int Commit()
        {
            ViewGroup container = activity.FindViewById<ViewGroup>(containerViewId);
            container.RemoveAllViews();
            activity.Fragments[containerViewId] = fragment;
            activity.Waiting.Remove(containerViewId);
            fragment.Activity = activity;
            container.AddView(fragment.OnCreateView(activity.LayoutInflater, container, null));
            return 0;
        }
    }
}
