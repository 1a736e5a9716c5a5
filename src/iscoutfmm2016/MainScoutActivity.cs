using Android.Support.V4.App;

namespace iscoutfmm2016
{
    public class MainScoutActivity : FragmentActivity
    {
        /// <summary>The panel that the showing fragment reported.</summary>
        public int Panel;

        public void OnFragmentInteraction(int panel)
        {
            Panel = panel;
        }
    }
}
