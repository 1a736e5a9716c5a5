/*
 * Exercises the app's pieces apart from the activity: the preferences helper, the staff, two-line
 * and file list adapters, and the file-system helper methods. Each row is built with GetView, with
 * no reused view and no parent, and read back through Host.Texts; the expected strings join a
 * row's texts with " | ".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using FMMObjects;
using iscoutfmm2016.dalleno.Adaptors;
using iscoutfmm2016.dalleno.Helpers;
using Xunit;

namespace iscoutfmm2016.Tests
{
    public class AppPartsTests
    {
        [Fact]
        public void PreferencesAreStoredAndDefaulted()
        {
            SharedHelpers.SetPreferences("lastFile", "sample.dat");
            SharedHelpers.SetPreferences("lastPage", 2);
            Assert.Equal("sample.dat", SharedHelpers.GetPreferences("lastFile", null));
            Assert.Equal(2, SharedHelpers.GetPreferences("lastPage", 0));
            // A key that was never stored gives back the default passed in, null here and 7 on the
            // next line.
            Assert.Null(SharedHelpers.GetPreferences("neverStored", null));
            Assert.Equal(7, SharedHelpers.GetPreferences("neverStored", 7));
        }

        [Fact]
        public void StaffRowsShowDashesWithoutCoachDataOrRole()
        {
            // The first person has no coach data and no role, so four dashes are expected between
            // club and abilities; the second has an empty NonPlayer, so CA and PA read 0.
            var people = new List<Person>
            {
                new Person { FullName = "Ann Lee", ClubName = "United", NonPlayingData = new NonPlayer { CurrentAbility = 120, PotentialAbility = 150 } },
                new Person { FullName = "Bo Kim", ClubName = "City", ClubRoleShortName = "Coa", NonPlayingData = new NonPlayer(),
                    CoachData = new Coach { CoachingTypeShortString = "Def", CoachingBadgeShortString = "Gold", CoachingAptitudeShortString = "Nat" } }
            };
            var adaptor = new StaffListViewAdaptor(Application.Context, people);
            Assert.Equal("Ann Lee | United | - | - | - | - | 120 | 150", Host.Texts(adaptor.GetView(0, null, null)));
            Assert.Equal("Bo Kim | City | Coa | Def | Gold | Nat | 0 | 0", Host.Texts(adaptor.GetView(1, null, null)));
        }

        [Fact]
        public void SimpleListItemShowsTwoLines()
        {
            var adaptor = new SimpleListItem2Adaptor(new Activity(), new[] { Tuple.Create("Name", "Ann Lee") });
            Assert.Equal("Name | Ann Lee", Host.Texts(adaptor.GetView(0, null, null)));
        }

        [Fact]
        public void FileRowsShowIconsAndAreReplaced()
        {
            var folder = Directory.CreateTempSubdirectory();
            folder.CreateSubdirectory("Saves");
            File.WriteAllText(Path.Combine(folder.FullName, "notes.txt"), "");
            File.WriteAllText(Path.Combine(folder.FullName, ".hidden"), "");
            // With this ordering .hidden is entries[0], notes.txt entries[1] and Saves entries[2],
            // which the last asserts depend on.
            var entries = folder.GetFileSystemInfos().OrderBy(f => f.Name).ToList();

            var adapter = new FileListAdapter(Application.Context, entries.ToList());
            var rows = Enumerable.Range(0, adapter.Count).Select(i => Host.Texts(adapter.GetView(i, null, null)));
            // Rows keep the order of the list given, the hidden file included; files carry the txt
            // icon name and the folder the folder one.
            Assert.Equal(new[] { "txt | .hidden", "txt | notes.txt", "folder | Saves" }, rows);
            // Handing row 0's view back as the reused view for position 2 still yields the texts
            // for Saves.
            Assert.Equal("folder | Saves", Host.Texts(adapter.GetView(2, adapter.GetView(0, null, null), null)));

            // AddDirectoryContents replaces the rows rather than appending: three rows become the
            // two visible entries, and an empty list leaves none.
            adapter.AddDirectoryContents(entries.Where(f => f.IsVisible()));
            Assert.Equal(2, adapter.Count);
            adapter.AddDirectoryContents(new FileSystemInfo[0]);
            Assert.Equal(0, adapter.Count);

            Assert.False(entries[0].IsVisible());
            Assert.True(entries[2].IsDirectory() && entries[1].IsFile());
            // A null entry counts as a file, but as neither visible nor a directory.
            Assert.False(Helpers.IsVisible(null) || Helpers.IsDirectory(null));
            Assert.True(Helpers.IsFile(null));
            folder.Delete(true);
        }
    }
}
