/*
 * Builds a club from one fixed-layout binary record, reading every field in stream order, so the
 * sequence of reads in the constructor is the record format and moving any read shifts all later
 * fields. Raw colour words are kept in Colors, then repaired and converted to Color values through
 * the ARGB1555 extension on ColorConverter. Attendance figures are scaled up by ten, and a block
 * of 40 squad entries is always consumed. Names come through the ReadString extension as
 * Windows-1252 text of fixed byte width.
 */
using FMMUtils;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace FMMObjects
{
    public class Club
    {
        public short ID;
        public int SomeID;
        public string Name;
        public byte NameGender;
        public string ShortName;
        public byte ShortNameGender;
        public short Nation;
        public Color ForegroundColour1;
        public Color BackgroundColour1;
        public Color ForegroundColour2;
        public Color BackgroundColour2;
        public byte ProfessionalStatus;
        public byte Training;
        public int Attendance;
        public int MinimumAttendance;
        public int MaximumAttendance;
        public sbyte StartingFinancialState;
        public string Finances;
        public short Division;
        public short OtherDivision;
        public short LastDivision;
        public short Stadium;
        public short Reputation;
        public byte SquadCount;
        public byte LastPosition;
        public short AssistantManagerCoachId;
        public short CoachOneId;
        public short CoachTwoId;
        public short CoachThreeId;
        public short CoachFourId;
        public short FirstTeamID;
        public byte TeamType;
        public byte IsReserve;
        public string Manager;
        public short ManagerID;

        /// <summary>
        /// The binary constructor fills this with exactly 40 IDs, whatever SquadCount holds.
        /// </summary>
        public List<short> SquadList = new List<short>();
        /// <summary>
        /// Keeps the four colour words exactly as read, in foreground1, background1, foreground2,
        /// background2 order, before the repairs below change the values passed to the Color
        /// fields.
        /// </summary>
        public ushort[] Colors = new ushort[4];
        public string NationalityName;


        public Club()
        {
        }

        /// <summary>
        /// The reader must sit at the start of a club record; running out of data throws
        /// EndOfStreamException from BinaryReader partway through. Finances, Manager, IsReserve and
        /// NationalityName are not set here.
        /// </summary>
        public Club(BinaryReader reader)
        {
            ID = reader.ReadInt16();
            SomeID = reader.ReadInt32();
            // The full 51 bytes are decoded, so any padding bytes after the name remain in the
            // string; ShortName likewise takes all 26 bytes.
            Name = reader.ReadString(51);
            NameGender = reader.ReadByte();
            ShortName = reader.ReadString(26);
            ShortNameGender = reader.ReadByte();
            Nation = reader.ReadInt16();
            
            ushort foregroundColour1 = reader.ReadUInt16();
            ushort backgroundColour1 = reader.ReadUInt16();
            ushort foregroundColour2 = reader.ReadUInt16();
            ushort backgroundColour2 = reader.ReadUInt16();

            Colors[0] = foregroundColour1;
            Colors[1] = backgroundColour1;
            Colors[2] = foregroundColour2;
            Colors[3] = backgroundColour2;

            // Some clubs come with invalid colour data. Where a set's foreground equals its
            // background, the foreground is set to black, or to white if it already is black.
            // Where both sets are identical, the second set takes the first set's colours swapped.
            ushort black = 0x0000;
            // Both values are ARGB1555; white sets alpha and every colour bit.
            ushort white = 0xFFFF;
            if (backgroundColour1 == foregroundColour1)
            {
                foregroundColour1 = (foregroundColour1 != black) ? black : white;
            }
            if (backgroundColour2 == foregroundColour2)
            {
                foregroundColour2 = (foregroundColour2 != black) ? black : white;
            }
            // This runs after the per-set fixes, so it compares the repaired foregrounds: with
            // both sets 0x7C00 on 0x7C00, each foreground becomes 0x0000, the sets now match, and
            // set two ends as foreground 0x7C00 on background 0x0000.
            if ((foregroundColour1 == foregroundColour2) && (backgroundColour1 == backgroundColour2))
            {
                backgroundColour2 = foregroundColour1;
                foregroundColour2 = backgroundColour1;
            }

            ColorConverter colorConverter = new ColorConverter();
            ForegroundColour1 = colorConverter.FromARGB1555(foregroundColour1);
            BackgroundColour1 = colorConverter.FromARGB1555(backgroundColour1);
            ForegroundColour2 = colorConverter.FromARGB1555(foregroundColour2);
            BackgroundColour2 = colorConverter.FromARGB1555(backgroundColour2);

            ProfessionalStatus = reader.ReadByte();
            Training = reader.ReadByte();
            // Attendance values are stored in tens: a stored 2500 becomes 25000.
            Attendance = reader.ReadInt16() * 10;
            MinimumAttendance = reader.ReadInt16() * 10;
            MaximumAttendance = reader.ReadInt16() * 10;
            StartingFinancialState = reader.ReadSByte();
            
            // OtherDivision sits between Division and Stadium in the record and LastDivision
            // follows Stadium, so these reads cannot be regrouped by meaning.
            Division = reader.ReadInt16();
            OtherDivision = reader.ReadInt16();
            Stadium = reader.ReadInt16();
            LastDivision = reader.ReadInt16();
            LastPosition = reader.ReadByte();
            Reputation = reader.ReadInt16();
            
            ManagerID = reader.ReadInt16();
            SquadCount = reader.ReadByte();
            // Exactly 40 slots are read so the coach IDs that follow stay aligned.
            for (int i = 0; i < 40; i++)
            {
                SquadList.Add(reader.ReadInt16());
            }
            AssistantManagerCoachId = reader.ReadInt16();
            CoachOneId = reader.ReadInt16();
            CoachTwoId = reader.ReadInt16();
            CoachThreeId = reader.ReadInt16();
            CoachFourId = reader.ReadInt16();
            FirstTeamID = reader.ReadInt16();
            TeamType = reader.ReadByte();
        }

    }

}
