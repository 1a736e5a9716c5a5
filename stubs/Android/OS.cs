// Stands in for Android's OS, Net and framework resource parts, and keeps the namespaces that the
// app imports without using them.
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>The state that an activity saves before the system destroys it.</summary>
    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, string> Strings = new Dictionary<string, string>();

        public void PutString(string key, string value)
        {
            Strings[key] = value;
        }

        public string GetString(string key)
        {
            return Strings.TryGetValue(key, out string value) ? value : null;
        }
    }

    public static class Environment
    {
        /// <summary>The phone's shared storage; the host sets it when it starts the app.</summary>
        public static Java.IO.File ExternalStorageDirectory { get; internal set; }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private string text;

        public static Uri Parse(string uriString)
        {
            return new Uri { text = uriString };
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android
{
    /// <summary>The framework's own resources that the app names.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Text1 = 16908308;
            public const int Text2 = 16908309;
        }

        public static class Layout
        {
            public const int SimpleListItem2 = 17367044;
        }
    }
}

namespace Android.Text
{
    public interface ISpannable
    {
    }
}

namespace Android.Content.Res
{
    internal class Resources
    {
    }
}

namespace Android.Util
{
    internal class Log
    {
    }
}

namespace Android.Graphics
{
    internal class Color
    {
    }
}

namespace Android.Graphics.Drawables
{
    internal class Drawable
    {
    }
}

namespace Android.Preferences
{
    internal class PreferenceManager
    {
    }
}
