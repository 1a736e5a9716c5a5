/*
 * Reads and writes string and int values by key in one private preferences file. Each call opens
 * that file through the application context, so these helpers work without an activity. Writes use
 * Commit, which saves the value synchronously before returning. Reads return the given default
 * when the key is absent.
 */
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;


namespace iscoutfmm2016.dalleno.Helpers
{
	public class SharedHelpers

	{
		/// <summary>
		/// Commit writes to storage before returning. Its success result is not checked.
		/// </summary>
		public static void SetPreferences(string preferenceName, string storedValue) {
			ISharedPreferences prefs = Android.App.Application.Context.GetSharedPreferences("FMM16Scout", FileCreationMode.Private);
			ISharedPreferencesEditor editor = prefs.Edit ();
			editor.PutString (preferenceName, storedValue);
			editor.Commit ();
		}

		public static void SetPreferences(string preferenceName, int storedValue) {
			ISharedPreferences prefs = Android.App.Application.Context.GetSharedPreferences("FMM16Scout", FileCreationMode.Private);
			ISharedPreferencesEditor editor = prefs.Edit ();
			editor.PutInt (preferenceName, storedValue);
			editor.Commit ();
		}

		/// <summary>
		/// Returns null when the key is absent and no default is given. Reading a key that was
		/// stored as an int makes Android throw a ClassCastException.
		/// </summary>
		public static string GetPreferences(string preferenceName, string defaultValue = null){
			ISharedPreferences prefs = Android.App.Application.Context.GetSharedPreferences("FMM16Scout", FileCreationMode.Private);
			return prefs.GetString(preferenceName, defaultValue);
		}

		/// <summary>
		/// Returns 0 for a missing key when no default is given, so a stored 0 and a missing key
		/// look the same.
		/// </summary>
		public static int GetPreferences(string preferenceName, int defaultValue = 0){
			ISharedPreferences prefs = Android.App.Application.Context.GetSharedPreferences("FMM16Scout", FileCreationMode.Private);
			return prefs.GetInt(preferenceName, defaultValue);
		}
	}
}
