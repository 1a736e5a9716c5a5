/*
 * Holds one common name as text with its integer ID.
 */
using System.Reflection;

namespace FMMUtils
{
    public class CommonNames
    {
        [Obfuscation]
        public string Cname { get; set; }
        [Obfuscation]
        public int CommonNameID { get; set; }

    }
}
