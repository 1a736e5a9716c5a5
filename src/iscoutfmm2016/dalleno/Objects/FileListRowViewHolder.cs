using Android.Widget;

namespace iscoutfmm2016.dalleno.Objects
{
    /// <summary>
    /// Holds a file row's text and icon; FileListAdapter keeps it in the row's Tag.
    /// </summary>
    public class FileListRowViewHolder : Java.Lang.Object
    {
        public FileListRowViewHolder(TextView textView, ImageView imageView)
        {
            TextView = textView;
            ImageView = imageView;
        }

        public TextView TextView { get; }
        public ImageView ImageView { get; }

        public void Update(string fileName, int fileImageResourceId)
        {
            TextView.Text = fileName;
            ImageView.SetImageResource(fileImageResourceId);
        }
    }
}
