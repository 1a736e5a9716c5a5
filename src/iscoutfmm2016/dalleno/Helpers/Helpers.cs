/*
 * Extension helpers: one fetches a LayoutInflater from a Context through the system service, and
 * the others test a FileSystemInfo's attribute flags for being a directory, a file or not hidden.
 */
using System.IO;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Preferences;

namespace iscoutfmm2016.dalleno.Helpers {
  public static class Helpers {
    public static LayoutInflater GetLayoutInflater(this Context context) {
      return context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
    }

    /// <summary>
    /// A null entry counts as not a directory.
    /// </summary>
    public static bool IsDirectory(this FileSystemInfo fsi) {
      if (fsi == null) return false;
      return (fsi.Attributes & FileAttributes.Directory) == FileAttributes.Directory;
    }

    /// <summary>
    /// Defined as the negation of IsDirectory, so a null entry returns true here. IsDirectory(null)
    /// is false, and its negation is true.
    /// </summary>
    public static bool IsFile(this FileSystemInfo fsi) {
      return !fsi.IsDirectory();
    }
    
    /// <summary>
    /// A null entry or one with the Hidden flag returns false. Any other attribute combination
    /// counts as visible.
    /// </summary>
    public static bool IsVisible(this FileSystemInfo fsi) {
      if (fsi == null) return false;
      return (fsi.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden;
    }

  }
}
