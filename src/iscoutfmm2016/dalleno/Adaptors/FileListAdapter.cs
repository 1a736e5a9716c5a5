/*
 * Array adapter that shows files and folders as rows of name plus icon. AddDirectoryContents
 * replaces the whole list, and GetView reuses recycled rows through a view holder stored in the
 * view's Tag.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Views;
using Java.Lang;
using Object = Java.Lang.Object;
using iscoutfmm2016.dalleno.Helpers;
using iscoutfmm2016.dalleno.Objects;
using Fragment = Android.Support.V4.App.Fragment;
using ISpannable = Android.Text.ISpannable;

namespace iscoutfmm2016.dalleno.Adaptors
{
    public class FileListAdapter : Android.Widget.ArrayAdapter<FileSystemInfo>
    {
        private readonly Context _context;

        public FileListAdapter(Context context, IList<FileSystemInfo> fsi) : base(context, Resource.Layout.RowString, Android.Resource.Id.Text1, fsi)
        {
            _context = context;
        }


        /// <summary>
        /// Clear runs first so the previous directory never mixes with the new one; an empty
        /// sequence triggers NotifyDataSetInvalidated instead of a change notification. Any() and
        /// ToArray() each enumerate the sequence, so a lazy query runs twice.
        /// </summary>
        public void AddDirectoryContents(IEnumerable<FileSystemInfo> directoryContents)
        {
            Clear();
            if (directoryContents.Any())
            {
                AddAll(directoryContents.ToArray());
                NotifyDataSetChanged();
            }
            else
            {
                NotifyDataSetInvalidated();
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var fsi = GetItem(position);
            

            FileListRowViewHolder holder;
            View view;

            // A new row is inflated only when no recycled view is given; its holder is kept in Tag
            // so later calls skip the FindViewById lookups. A recycled view must come from this
            // adapter, or the cast of Tag fails.
            if (convertView == null)
            {
                view = Helpers.Helpers.GetLayoutInflater(_context)
                    .Inflate(Resource.Layout.RowString, parent, false);
                
                holder = new FileListRowViewHolder(view.FindViewById<Android.Widget.TextView>(Resource.Id.txtText), view.FindViewById<Android.Widget.ImageView>(Resource.Id.imgIcon));
                view.Tag = holder;
            }
            else
            {
                view = convertView;
                holder = (FileListRowViewHolder) view.Tag;
            }

            // Directories get the folder icon; every other entry, whatever its extension, gets the
            // txt icon.
            holder.Update(fsi.Name, fsi.IsDirectory() ? Resource.Drawable.folder : Resource.Drawable.txt);

            return view;
        }
    }
}
