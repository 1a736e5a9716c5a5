/*
 * Holds one second name as text with its integer ID.
 */
using System.Reflection;
namespace FMMUtils
{
    public  class SecondNames
    {
        [Obfuscation]
        public string Sname { get; set; }
        [Obfuscation]
        public int SecondNameID { get; set; }
    }
}
