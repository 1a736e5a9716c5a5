/*
 * Checks the binary readers for clubs, people, staff, coaches and name indexes against bytes from
 * Records, where most fields hold their own running number, so a field read from the wrong offset
 * shows up as a wrong number. The ARGB1555 colour converter and the FMMUtils helpers are covered
 * too. The assembly attribute runs the test classes one at a time, since several of them drive the
 * static Host and preferences.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using FMMObjects;
using FMMUtils;
using Xunit;
using static iscoutfmm2016.Tests.Records;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iscoutfmm2016.Tests
{
    public class RecordTests
    {
        /// <summary>
        /// Writes one club with id 1 and the given name and colours, then reads it back from the
        /// start of the stream.
        /// </summary>
        private static Club ReadClub(string name, params ushort[] colours)
        {
            return new Club(Reader(w => Club(w, 1, name, colours)));
        }

        [Fact]
        public void ClubFieldsAreReadInOrder()
        {
            Club club = ReadClub("Caf\u00e9 United", 0x8001, 0x8002, 0x8003, 0x8004);
            // ShortName keeps its zero padding out to 26 bytes, hence the trim; SomeID is the int
            // 2.
            Assert.Equal((1, 2, 3, "Short", 4, 5), (club.ID, club.SomeID, club.NameGender, club.ShortName.TrimEnd('\0'), club.ShortNameGender, club.Nation));
            // Attendance figures are written as 8, 9 and 10 and expected as 80, 90 and 100, so the
            // reader multiplies them by ten; -11 is a signed byte.
            Assert.Equal((6, 7, 80, 90, 100, -11), (club.ProfessionalStatus, club.Training, club.Attendance, club.MinimumAttendance, club.MaximumAttendance, club.StartingFinancialState));
            Assert.Equal((12, 13, 14, 15, 16, 17, 18, 19), (club.Division, club.OtherDivision, club.Stadium, club.LastDivision, club.LastPosition, club.Reputation, club.ManagerID, club.SquadCount));
            Assert.Equal(Enumerable.Range(100, 40).Select(i => (short)i), club.SquadList);
            Assert.Equal((20, 21, 22, 23, 24, 25, 26), (club.AssistantManagerCoachId, club.CoachOneId, club.CoachTwoId, club.CoachThreeId, club.CoachFourId, club.FirstTeamID, club.TeamType));
            // Name keeps all 51 bytes, zero padding included, and é takes a single Latin-1 byte.
            Assert.Equal(51, club.Name.Length);
            Assert.StartsWith("Caf\u00e9 United\0", club.Name);
        }

        [Fact]
        public void ClubColoursAreCorrected()
        {
            var converter = new ColorConverter();
            Club same = ReadClub("A", 0xFC00, 0xFC00, 0x0000, 0x0000);
            // With repeated colours the Color properties come out altered, here ForegroundColour2
            // as white, while Colors keeps the four raw values.
            Assert.Equal(converter.FromARGB1555(0x0000), same.ForegroundColour1);
            Assert.Equal(Color.White.ToArgb(), same.ForegroundColour2.ToArgb());
            Assert.Equal(new ushort[] { 0xFC00, 0xFC00, 0x0000, 0x0000 }, same.Colors);

            Club twins = ReadClub("B", 0x801F, 0xFC00, 0x801F, 0xFC00);
            Assert.Equal(converter.FromARGB1555(0xFC00), twins.ForegroundColour2);
            Assert.Equal(converter.FromARGB1555(0x801F), twins.BackgroundColour2);
            Assert.Equal(converter.FromARGB1555(0x801F), twins.ForegroundColour1);
        }

        [Fact]
        public void PersonRecordScalesWageAndValue()
        {
            Person person = new Person(Reader(w => Person(w, 5, 1, 2, -1, 3, 7, 40000)));
            // PictureID is the int 1000 + 5; NonPlayingDataID is the -1 written straight after the
            // playing data id.
            Assert.Equal((5, 1005, 1, 2, -1, 3, 7, -1), (person.ID, person.PictureID, person.FirstNameID, person.SecondNameID, person.CommonNameID, person.ClubContracted, person.PlayingDataID, person.NonPlayingDataID));
            Assert.Equal((100, 1990, 180, 2018), (person.DateOfBirth.Day, person.DateOfBirth.Year, person.ClubContractExpires.Day, person.ClubContractExpires.Year));
            // Wage is written as 150 and Value as 40000, so the reader scales them by 10 and 1000.
            Assert.Equal((1500, 40000000), (person.Wage, person.Value));
            Assert.Equal((11, 18, 19, 21), (person.Adaptability, person.Temperament, person.FavouriteClub, person.DislikedPerson));
        }

        [Fact]
        public void JobNamesClubNationOrBoth()
        {
            var person = new Person { ClubName = "United", NationName = "Wales", ClubContracted = 1, NationClubContracted = 2 };
            // Both ids set give club/nation and a club id of -1 leaves the nation; with the nation
            // id at -1 the club name shows even though the club id is -1 as well.
            Assert.Equal("United/Wales", person.Job);
            person.ClubContracted = -1;
            Assert.Equal("Wales", person.Job);
            person.NationClubContracted = -1;
            Assert.Equal("United", person.Job);
        }

        [Fact]
        public void StaffRecordsAreReadInOrder()
        {
            NonPlayer staff = new NonPlayer(Reader(w =>
            {
                foreach (short field in new short[] { 1, 120, 150, 4, 5, 6 })
                    w.Write(field);
                w.Write(Enumerable.Range(7, 18).Select(i => (byte)i).ToArray());
            }));
            // WorldReputation is the sixth short; Attacking and PreferredFormation are the first
            // and last of the 18 bytes 7 to 24.
            Assert.Equal((1, 120, 150, 6, 7, 24, 0), (staff.ID, staff.CurrentAbility, staff.PotentialAbility, staff.WorldReputation, staff.Attacking, staff.PreferredFormation, staff.Classification));

            Coach coach = new Coach(Reader(w => w.Write(new byte[] { 9, 0, 2, 3, 1 })));
            // Type, badge and aptitude come from the third to fifth bytes: 2, 3 and 1.
            Assert.Equal((9, 2, 3, 1), (coach.CoachID, coach.CoachingType, coach.CoachingBadge, coach.CoachingAptitude));
        }

        [Fact]
        public void NameIndexCutShortLeavesTheRestZero()
        {
            cNames name = new cNames(Reader(w => { w.Write(42); w.Write((byte)1); }));
            // The stream holds the int offset and one further byte only, and the expected result
            // is zero for ID, nation and count rather than an exception.
            Assert.Equal((42, 0, 0, 0), (name.data_offset, name.ID, name.nation, name.count));
        }

        [Fact]
        public void ColoursConvertFromAndToArgb1555()
        {
            var converter = new ColorConverter();
            // 0xFC00 has the alpha bit and all five red bits set, giving opaque red; 0x001F is
            // full blue with alpha clear, so its int has alpha 0.
            Assert.Equal(unchecked((int)0xFFFF0000), converter.FromARGB1555(0xFC00).ToArgb());
            Assert.Equal(0x000000FF, converter.FromARGB1555(0x001F).ToArgb());
            // Each channel keeps five bits, so 0x34 falls to step 6 of 31 and comes back as 0x31;
            // 0x12 and 0x56 come back as 0x10 and 0x52.
            Color rounded = converter.FromARGB1555(converter.ToARGB1555(Color.FromArgb(255, 0x12, 0x34, 0x56)));
            Assert.Equal(Color.FromArgb(255, 0x10, 0x31, 0x52), rounded);
        }

        /// <summary>
        /// Keeper has a Description and Striker has none, so GetDescription is checked with and
        /// without one.
        /// </summary>
        private enum Described
        {
            [Description("Goal keeper")] Keeper,
            Striker
        }

        [Fact]
        public void UtilsRules()
        {
            Assert.True(5.IsBetweenInt(5, 10) && 10.IsBetweenInt(5, 10));
            Assert.False(4.IsBetweenInt(5, 10) || 11.IsBetweenInt(5, 10));
            Assert.True(((short)10).IsBetweenShort(5, 10) && !((short)11).IsBetweenShort(5, 10));
            Assert.True(new DateTime(2099, 1, 1).IsBetweenDates(new DateTime(2016, 1, 1)));
            Assert.False(new DateTime(2015, 12, 31).IsBetweenDates(new DateTime(2016, 1, 1)));
            // Unify picks items by index, so 2, 0, 2 gives c, a, c; an index past the end throws.
            Assert.Equal("cac", Utils.Unify(new[] { "a", "b", "c" }, new[] { 2, 0, 2 }));
            Assert.Throws<IndexOutOfRangeException>(() => Utils.Unify(new[] { "a" }, new[] { 1 }));
            Assert.NotEqual("secret", Utils.EncryptDecrypt("secret"));
            Assert.Equal("secret", Utils.EncryptDecrypt(Utils.EncryptDecrypt("secret")));
            Assert.Equal("Goal keeper", Utils.GetDescription(Described.Keeper));
            Assert.Equal("Striker", Utils.GetDescription(Described.Striker));
        }
    }
}
