using System.Reflection;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace FMMUtils
{
   public class FirstNames
    {
        /// <summary>
        /// Pairs a first name with its id.
        /// </summary>
        [Obfuscation]
        public string Fname { get; set; }
        [Obfuscation]
        public int FirstNameID { get; set; }
    }
}
