/*
 * Reads a person from a fixed 68-byte record and carries display fields left to be set after
 * construction: resolved names, club and nation names, role labels, ratings and links to playing,
 * non-playing and coach data. The constructor stores only IDs for names, nations, clubs and linked
 * records; the matching strings and objects start at their defaults. Job combines ClubName and
 * NationName depending on which contract IDs are -1.
 */
using FMMUtils;
using System.IO;
using System.Xml.Serialization;

namespace FMMObjects
{
    public class Person
    {
        public short ID;
        public int PictureID;
        public short FirstNameID;
        public short SecondNameID;
        public short CommonNameID;
        public string FullName;
        public string FirstName;
        public string SecondName;
        public string CommonName;

        public FMMDate DateOfBirth;
        public short Nationality;
        public short SecondNationality;
        public string NationalityName;
        public string SecondNationalityName;

        public short ClubContracted;
        public string ClubName = string.Empty;

        public string ClubRoleName { get; set; }
        public string ClubRoleShortName { get; set; }
        public byte ClubJob;
        public FMMDate ClubContractStart;
        public FMMDate ClubContractExpires;
        public int Wage;
        public int Value;
        public string shortValue;

        public short NationClubContracted;
        public string NationName;

        public byte NationJob;
        public FMMDate NationContractStart;
        public FMMDate NationContractExpires;

        public byte InternationalApps;
        public byte InternationalGoals;

        public byte Adaptability;
        public byte Ambition;
        public byte Determination;
        public byte Loyalty;
        public byte Pressure;
        public byte Professionalism;
        public byte Sportsmanship;
        public byte Temperament;


        public short PlayingDataID;
        public short NonPlayingDataID;
        public short CoachID;

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing or reading PlayingData and NonPlayingData,
        /// while CoachData is serialized with the person.
        /// </summary>
        [XmlIgnore] public Player PlayingData;
        [XmlIgnore] public NonPlayer NonPlayingData;
        public Coach CoachData;

        public short FavouriteClub;
        public short FavouritePerson;
        public short DislikedPerson;
        public string FavouriteClubName = "-";
        public string FavouritePersonName = "-";
        public string DislikedPersonName = "-";

        public int Age;
        public int GKRating;
        public int DefRating;
        public int DMRating;
        public int MidRating;
        public int AMRating;
        public int STRating;
        public int RLoc;
        public int LLoc;
        public int CLoc;
        public string ScoutPosition = "-";
        public int CA;
        public int PA;

        /// <summary>
        /// Example: ClubContracted 12 and NationClubContracted 3 give ClubName + "/" + NationName;
        /// only a nation contract gives NationName; every other case, including no contracts at
        /// all, gives ClubName, which starts as an empty string.
        /// </summary>
        public string Job
        {
            get
            {
                if (NationClubContracted != -1 && ClubContracted != -1)
                {
                    return ClubName + '/' + NationName;
                }
                else if (NationClubContracted != -1 && ClubContracted == -1)
                {
                    return NationName;
                }
                else
                {
                    return ClubName;
                }
            }
        }


        public Person()
        {
        }

        public Person(BinaryReader reader)
        {
            ID = reader.ReadInt16();
            PictureID = reader.ReadInt32();
            FirstNameID = reader.ReadInt16();
            SecondNameID = reader.ReadInt16();
            CommonNameID = reader.ReadInt16();
            // Each date takes four bytes through ReadDate, day before year.
            DateOfBirth = reader.ReadDate();
            Nationality = reader.ReadInt16();
            SecondNationality = reader.ReadInt16();
            NationClubContracted = reader.ReadInt16();
            NationJob = reader.ReadByte();
            NationContractStart = reader.ReadDate();
            NationContractExpires = reader.ReadDate();
            InternationalApps = reader.ReadByte();
            InternationalGoals = reader.ReadByte();
            ClubContracted = reader.ReadInt16();
            ClubJob = reader.ReadByte();
            ClubContractStart = reader.ReadDate();
            ClubContractExpires = reader.ReadDate();
            // Wage is stored in tens and Value in thousands: a stored Value of 250 becomes 250000,
            // and the unsigned read caps Value at 65535000, which fits in an int.
            Wage = reader.ReadInt16() * 10;
            Value = reader.ReadUInt16() * 1000;

            Adaptability = reader.ReadByte();
            Ambition = reader.ReadByte();
            Determination = reader.ReadByte();
            Loyalty = reader.ReadByte();
            Pressure = reader.ReadByte();
            Professionalism = reader.ReadByte();
            Sportsmanship = reader.ReadByte();
            Temperament = reader.ReadByte();

            // Only the IDs of the linked playing, non-playing and coach records are read;
            // PlayingData, NonPlayingData and CoachData stay null here.
            PlayingDataID = reader.ReadInt16();
            NonPlayingDataID = reader.ReadInt16();
            CoachID = reader.ReadInt16();
            FavouriteClub = reader.ReadInt16();
            FavouritePerson = reader.ReadInt16();
            DislikedPerson = reader.ReadInt16();
        }
    }

}
