/*
 * Static lookup tables from stored byte codes to display labels for people roles, the roles
 * offered when adding staff, and coach type, badge and aptitude. Indexing a table with a code it
 * lacks, such as 0 in CoachRoles, throws KeyNotFoundException.
 */
using System.Collections.Generic;
using System.Reflection;

namespace FMMObjects
{
    public class Dictionaries
    {

        public static Dictionary<byte, string> PeopleRoles = new Dictionary<byte, string>
        {
            {0, "Unemployed"},
            {1, "Player"},
            {2, "Coach"},
            {3, "Player Coach"},
            {16, "Manager"},
            {17, "Player Manager"},
            {20, "Assistant Manager"}
        };

        /// <summary>
        /// Same codes and labels as PeopleRoles without the three player roles 1, 3 and 17.
        /// </summary>
        public static Dictionary<byte, string> AddStaffRoles = new Dictionary<byte, string>
        {
            {0, "Unemployed"},
            {2, "Coach"},
            {16, "Manager"},
            {20, "Assistant Manager"}
        };


        [Obfuscation]
        public static Dictionary<byte, string> CoachRoles = new Dictionary<byte, string>
        {
            {1, "General"},
            {2, "Defensive"},
            {3, "Attacking"},
            {4, "Motivation"},
            {5, "Goalkeeper"},
            {6, "Youth"},
            {7, "Fitness"},
            {8, "Unknown"},
        };

        public static Dictionary<byte, string> CoachBadge = new Dictionary<byte, string>
        {
            {1, "Bronze"},
            {2, "Silver"},
            {3, "Gold"}
        };

        public static Dictionary<byte, string> CoachAptitude = new Dictionary<byte, string>
        {
            {1, "Poor"},
            {2, "Normal"},
            {3, "Natural"}
        };
    }
}
