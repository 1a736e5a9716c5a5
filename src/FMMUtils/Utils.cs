/*
 * Small static helpers: inclusive range checks, string assembly from indexed pieces, a
 * character-wise XOR transform with a fixed key, and enum description lookup.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace FMMUtils
{
    public static class Utils
    {
        public static int key = 129; //Encryption key

        /// <summary>
        /// True when dt is on or after start; no upper bound is checked.
        /// </summary>
        public static bool IsBetweenDates(this DateTime dt, DateTime start)
        {
            return dt >= start;
        }

        /// <summary>
        /// Both bounds are inclusive, so 5 between 1 and 5 is true; if from exceeds to, no value
        /// passes.
        /// </summary>
        public static bool IsBetweenInt(this int iValue, int from, int to)
        {
            if (iValue < from)
                return false;
            if (iValue > to)
                return false;

            return true;
        }

        public static bool IsBetweenShort(this short iValue, short from, short to)
        {
            if (iValue < from)
                return false;
            if (iValue > to)
                return false;

            return true;
        }

        /// <summary>
        /// Appends element[position] for each index in segment order, so {"a","b","c"} with {2,0,2}
        /// gives "cac"; an index outside element throws IndexOutOfRangeException.
        /// </summary>
        public static string Unify(string[] element, int[] segment)
        {
            string result = string.Empty;

            foreach (int position in segment)
            {
                result += element[position];
            }

            return result;
        }

        /// <summary>
        /// XORs every character with key, so applying the method twice returns the input.
        /// </summary>
        public static string EncryptDecrypt(string textToEncrypt)
        {
            StringBuilder inSb = new StringBuilder(textToEncrypt);
            StringBuilder outSb = new StringBuilder(textToEncrypt.Length);
            char c;
            for (int i = 0; i < textToEncrypt.Length; i++)
            {
                c = inSb[i];
                c = (char)(c ^ key);
                outSb.Append(c);
            }

            return outSb.ToString();
        }

        /// <summary>
        /// Returns the Description attribute text of the enum member, or its name when it has none;
        /// a value matching no single member makes ToString give a number or combined names,
        /// GetMember finds nothing, and that string is returned.
        /// </summary>
        public static string GetDescription(System.Enum en)
        {
            Type type = en.GetType();
            var memInfo = type.GetMember(en.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attrs != null && attrs.Length > 0)
                    return ((DescriptionAttribute)attrs[0]).Description;
            }

            return en.ToString();
        }
    }
}
