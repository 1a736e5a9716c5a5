/*
 * Reads the non-playing attributes of a person from a fixed 30-byte record: six 16-bit values for
 * ID, abilities and reputations, then eighteen single-byte attributes ending with
 * PreferredFormation. The order of reads is the record layout, so moving one read shifts every
 * later field. Person keeps a NonPlayingDataID and a NonPlayingData field of this type.
 */
using System.IO;

namespace FMMObjects
{
    public class NonPlayer
    {
        public short ID;
        /// <summary>
        /// Not read by the binary constructor, so it stays 0 for records loaded from a stream.
        /// </summary>
        public byte Classification;
        public short CurrentAbility;
        public short PotentialAbility;

        public short HomeReputation;
        public short CurrentReputation;
        public short WorldReputation;
        public byte Attacking;
        public byte Business;
        public byte Coaching;
        public byte CoachingGoalkeepers;
        public byte Directness;
        public byte Discipline;
        public byte FreeRoles;
        public byte JudgingAbility;
        public byte JudgingPotential;
        public byte ManManagement;
        public byte Marking;
        public byte Motivating;
        public byte Offside;
        public byte Physiotherapy;
        public byte Pressing;
        public byte Tactics;
        public byte Youngsters;
        public byte PreferredFormation;

        public NonPlayer()
        {
        }

        public NonPlayer(BinaryReader reader)
        {
            ID = reader.ReadInt16();
            CurrentAbility = reader.ReadInt16();
            PotentialAbility = reader.ReadInt16();
            HomeReputation = reader.ReadInt16();
            CurrentReputation = reader.ReadInt16();
            WorldReputation = reader.ReadInt16();
            // Each attribute from here on is one unsigned byte, 0 to 255, read back to back with
            // no gaps.
            Attacking = reader.ReadByte();
            Business = reader.ReadByte();
            Coaching = reader.ReadByte();
            CoachingGoalkeepers = reader.ReadByte();
            Directness = reader.ReadByte();
            Discipline = reader.ReadByte();
            FreeRoles = reader.ReadByte();
            JudgingAbility = reader.ReadByte();
            JudgingPotential = reader.ReadByte();
            ManManagement = reader.ReadByte();
            Marking = reader.ReadByte();
            Motivating = reader.ReadByte();
            Offside = reader.ReadByte();
            Physiotherapy = reader.ReadByte();
            Pressing = reader.ReadByte();
            Tactics = reader.ReadByte();
            Youngsters = reader.ReadByte();
            PreferredFormation = reader.ReadByte();
        }
    }
}
