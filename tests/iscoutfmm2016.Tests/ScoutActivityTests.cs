/*
 * Drives the app through Host the way a user would. Each test starts MainScoutActivity on one
 * temporary storage tree, built once by Records.Storage and shared by every test, then taps,
 * types, picks or holds rows and compares the list's row texts. OpenSample walks the browser into
 * Download and picks sample.dat, which opens the players page. The reader test calls
 * Database.ReadPeople directly.
 */
using System.IO;
using System.Linq;
using Android.App;
using Android.Widget;
using FMMObjects;
using Xunit;

namespace iscoutfmm2016.Tests
{
    /// <summary>The app as the host starts it, on the storage that stubs/sdcard holds.</summary>
    public class ScoutActivityTests
    {
        private static readonly string Storage = Records.Storage(Directory.CreateTempSubdirectory().FullName);
        private static readonly string Sample = Path.Combine(Storage, "Download", "sample.dat");

        private static string[] Rows()
        {
            return Host.Rows(Host.List).Select(Host.Texts).ToArray();
        }

        private static bool Shown(int id)
        {
            return Host.Tree(Host.Screen, true).Any(v => v.Id == id);
        }

        private static void OpenSample()
        {
            Host.Start(typeof(MainScoutActivity).Assembly, Storage);
            // Row 0 is the Download folder; inside it, row 1 is sample.dat, after notes.txt.
            Host.Item(0);
            Host.Item(1);
        }

        [Fact]
        public void ReaderJoinsNamesAndClubs()
        {
            var people = Database.ReadPeople(Sample);
            // A common name replaces the first and second names in FullName, while FirstName and
            // SecondName still hold them; a club id of -1 gives an empty club name.
            Assert.Equal(new[] { "Alan Smith", "Nando", "Sam Jones", "Tom Brown" }, people.Select(p => p.FullName));
            Assert.Equal(new[] { "Ashford United", "Brookvale City", "", "Castle Rovers" }, people.Select(p => p.ClubName));
            Assert.Equal(("Jos\u00e9", "Garc\u00eda"), (people[1].FirstName, people[1].SecondName));

            string cut = Path.Combine(Storage, "cut.dat");
            // Dropping the last byte cuts into the last person's final field, and the reader
            // throws rather than return fewer people.
            File.WriteAllBytes(cut, File.ReadAllBytes(Sample)[..^1]);
            Assert.Throws<EndOfStreamException>(() => Database.ReadPeople(cut));
            File.Delete(cut);
        }

        [Fact]
        public void BrowserShowsVisibleEntriesAndRefusesOtherFiles()
        {
            Host.Start(typeof(MainScoutActivity).Assembly, Storage);
            // The hidden .nomedia file is not listed.
            Assert.Equal(new[] { "folder | Download" }, Rows());
            Host.Item(0);
            Assert.Equal(new[] { "txt | notes.txt", "txt | sample.dat" }, Rows());
            Host.Item(0);
            Assert.Equal("notes.txt is not a database.", Host.Toast);
            Assert.Equal(2, Rows().Length);
        }

        [Fact]
        public void PlayersPageListsPlayersAndFiltersByName()
        {
            OpenSample();
            // Row 0 is the header; values 100 to 200 show multiplied by 1000, and the fourth
            // person, who has no playing data, is absent.
            string[] all = { "Name | Club | Value", "Alan Smith | Ashford United | 100000", "Nando | Brookvale City | 150000", "Sam Jones |  | 200000" };
            Assert.Equal(all, Rows());
            Assert.Equal(Resource.Layout.MainScoutPanel, ((MainScoutActivity)Host.Activity).Panel);

            Assert.False(Shown(Resource.Id.panelFilters));
            Host.Tap(Resource.Id.filterClick);
            Assert.True(Shown(Resource.Id.panelFilters));
            Host.Tap(Resource.Id.filterClick);
            Assert.False(Shown(Resource.Id.panelFilters));

            Host.Tap(Resource.Id.filterClick);
            // AN matches the first two players but not the third, so matching ignores case, and a
            // search also closes the panel.
            Host.Type(Resource.Id.filterName, "AN");
            Host.Tap(Resource.Id.btn_search);
            Assert.Equal(all.Take(3), Rows());
            Assert.False(Shown(Resource.Id.panelFilters));

            Host.Tap(Resource.Id.filterClick);
            Host.Type(Resource.Id.filterName, "");
            Host.Tap(Resource.Id.btn_search);
            Assert.Equal(all, Rows());

            Host.Tap(Resource.Id.filterClick);
            Host.Type(Resource.Id.filterName, "jones");
            Host.Tap(Resource.Id.btn_search);
            Assert.Equal(2, Rows().Length);
            Host.Tap(Resource.Id.filterClick);
            // Reset brings back every row and empties the name box.
            Host.Tap(Resource.Id.btn_reset);
            Assert.Equal(all, Rows());
            Assert.Equal("", Host.Activity.FindViewById<EditText>(Resource.Id.filterName).Text);

            Host.Rotate();
            Assert.Equal(all, Rows());
        }

        [Fact]
        public void PlayerTapsAndMenuSendToTheFullEdition()
        {
            OpenSample();
            Host.Item(1);
            Host.Tap(Resource.Id.btnMenu);
            Host.Back();
            Assert.Null(Host.Dialog);
            Host.Hold(2);
            Host.Tap(Resource.Id.btnMenu);
            Host.Back();
            Host.Tap(Resource.Id.btnMenu);
            // Across the row tap, the long press and the menu taps, exactly three intents are
            // expected, all to the same page.
            Assert.Equal(3, Host.Started.Count);
            Assert.All(Host.Started, i => Assert.Equal("http://scout-app.example/Apps/redirect2016.html", i.Data.ToString()));
        }

        [Fact]
        public void StaffAndShortListTabsShowHeadersAndMenu()
        {
            OpenSample();
            Host.Tap(Resource.Id.btnStaff);
            // Only the header row is expected, since every sample person is written with a
            // non-playing data id of -1.
            Assert.Equal(new[] { "Name | Club | Role | Type | Badge | Aptitude | CA | PA" }, Rows());
            Host.Tap(Resource.Id.btnMenu);
            Host.Tap(Resource.Id.btnShortList);
            Assert.Equal(new[] { "Name | Club | Value" }, Rows());
            Host.Tap(Resource.Id.btnMenu);
            Assert.Equal(2, Host.Started.Count);
            Host.Tap(Resource.Id.btnPlayers);
            // Back on the players tab there is the header plus three rows.
            Assert.Equal(4, Rows().Length);
        }
    }
}
