// Stands in for Android's support library: fragments, and a fragment manager whose transaction
// puts a fragment's view into its container at once.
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
        public FragmentManager SupportFragmentManager => new FragmentManager(this);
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
            fragment.Activity = activity;
            container.AddView(fragment.OnCreateView(activity.LayoutInflater, container, null));
            return 0;
        }
    }
}
