// Stands in for Android's Content part: the context, intents and shared preferences, which are
// kept in a file beside the program so that they outlive a run.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Views;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";

        public Java.Lang.Object GetSystemService(string name)
        {
            // Any other service name gives null here, while Android returns its service.
            return name == LayoutInflaterService ? new LayoutInflater() : null;
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return new SharedPreferences(Path.Combine(System.AppContext.BaseDirectory, name + ".prefs.json"));
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }
        public Android.Net.Uri Data { get; }
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        bool Commit();
    }

    internal class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        private readonly string file;
        private readonly Dictionary<string, string> values;

        public SharedPreferences(string file)
        {
            this.file = file;
            values = File.Exists(file)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
                : new Dictionary<string, string>();
        }

        /// <summary>
        /// The editor is the preferences object itself, so a Put is visible to GetString before
        /// Commit, unlike Android, where edits apply only on commit.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        public string GetString(string key, string defValue) => values.TryGetValue(key, out var v) ? v : defValue;

        public int GetInt(string key, int defValue) => values.TryGetValue(key, out var v) ? int.Parse(v) : defValue;

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            values[key] = value;
            return this;
        }

        public ISharedPreferencesEditor PutInt(string key, int value) => PutString(key, value.ToString());

        public bool Commit()
        {
            File.WriteAllText(file, JsonSerializer.Serialize(values));
            return true;
        }
    }
}
