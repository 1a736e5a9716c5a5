/*
 * Holds a coach's type, badge and aptitude codes, read as a 16-bit ID and three single bytes; the
 * string label properties are not set by the binary constructor and stay null until assigned.
 */
using Java.Lang;
using System.IO;

namespace FMMObjects
{
    public class Coach
    {
        public short CoachID;
        public byte CoachingType;
        public byte CoachingBadge;
        public byte CoachingAptitude;

        public string CoachingTypeString { get; set; }
        public string CoachingTypeShortString { get; set; }

        public string CoachingBadgeString { get; set; }
        public string CoachingBadgeShortString { get; set; }

        public string CoachingAptitudeString { get; set; }
        public string CoachingAptitudeShortString { get; set; }

        public Coach()
        {
        }

        public Coach(BinaryReader reader)
        {
            CoachID = reader.ReadInt16();
            CoachingType = reader.ReadByte();
            CoachingBadge = reader.ReadByte();
            CoachingAptitude = reader.ReadByte();
        }
    }
}
