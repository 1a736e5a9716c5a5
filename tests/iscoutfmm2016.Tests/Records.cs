/*
 * Builds binary inputs for the tests with BinaryWriter, so every number is little-endian and its
 * width is set by its C# type. Club and Person each write one record. Database lays out a whole
 * file by writing three name indexes, the joined name text, the clubs and the people, in that
 * order, calling Club and Person for each record. Storage puts that file into a folder tree on
 * disk. Reader wraps whatever a callback writes, so that a record constructor can read it back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace iscoutfmm2016.Tests
{
    /// <summary>Writes the game's records field by field, in the order that the readers take them.</summary>
    public static class Records
    {
        public static BinaryReader Reader(Action<BinaryWriter> write)
        {
            var stream = new MemoryStream();
            write(new BinaryWriter(stream));
            // Without the rewind, reading would start after the last written byte.
            stream.Position = 0;
            return new BinaryReader(stream);
        }

        public static byte[] Padded(string text, int width)
        {
            var bytes = new byte[width];
            // Latin-1 gives one byte per character and the rest stays zero; text longer than width
            // makes CopyTo throw.
            Encoding.Latin1.GetBytes(text).CopyTo(bytes, 0);
            return bytes;
        }

        /// <summary>Every field but the name and colours holds its own number, counting from 1.</summary>
        public static void Club(BinaryWriter w, short id, string name, params ushort[] colours)
        {
            // The bare 2 is written as a four-byte int, unlike the cast fields around it.
            w.Write(id); w.Write(2); w.Write(Padded(name, 51)); w.Write((byte)3); w.Write(Padded("Short", 26));
            w.Write((byte)4); w.Write((short)5);
            // Callers pass four colours; any other count would shift every later field.
            foreach (ushort colour in colours)
                w.Write(colour);
            w.Write((byte)6); w.Write((byte)7); w.Write((short)8); w.Write((short)9); w.Write((short)10);
            w.Write((sbyte)-11);
            foreach (short field in new short[] { 12, 13, 14, 15 })
                w.Write(field);
            w.Write((byte)16); w.Write((short)17); w.Write((short)18); w.Write((byte)19);
            for (short i = 0; i < 40; i++)
                w.Write((short)(100 + i));
            foreach (short field in new short[] { 20, 21, 22, 23, 24, 25 })
                w.Write(field);
            w.Write((byte)26);
        }

        public static void Person(BinaryWriter w, short id, short first, short second, short common, short club, short playingData, ushort value)
        {
            // 1000 + id is an int, so the picture id takes four bytes; id 5 gives 1005.
            w.Write(id); w.Write(1000 + id); w.Write(first); w.Write(second); w.Write(common);
            w.Write((short)100); w.Write((short)1990); w.Write((short)7); w.Write((short)8);
            w.Write((short)-1); w.Write((byte)0); w.Write(0L);
            w.Write((byte)9); w.Write((byte)10); w.Write(club); w.Write((byte)1);
            w.Write((short)1); w.Write((short)2015); w.Write((short)180); w.Write((short)2018);
            w.Write((short)150); w.Write(value);
            w.Write(new byte[] { 11, 12, 13, 14, 15, 16, 17, 18 });
            foreach (short field in new short[] { playingData, -1, -1, 19, 20, 21 })
                w.Write(field);
        }

        /// <summary>
        /// A database: three name indexes over one names' text, clubs, and people, given as
        /// (first, second, common, club, playing data) ids. Ids count from 0; values from 100 by 50.
        /// </summary>
        public static byte[] Database(string[] first, string[] second, string[] common, string[] clubs,
            params (short First, short Second, short Common, short Club, short PlayingData)[] people)
        {
            var stream = new MemoryStream();
            var w = new BinaryWriter(stream);
            int offset = 0;
            foreach (string[] index in new[] { first, second, common })
            {
                w.Write(index.Length);
                for (short id = 0; id < index.Length; id++)
                {
                    // Each entry is an int offset into the name text, a short id, a short 0 and a
                    // byte length. The offset keeps running across all three indexes because the
                    // text joins first, second and common names in that order: in the sample the
                    // second-name index starts at 4 + 4 + 3 + 3 = 14.
                    w.Write(offset); w.Write(id); w.Write((short)0); w.Write((byte)index[id].Length);
                    offset += index[id].Length;
                }
            }
            // Latin-1 keeps one byte per character, so the character counts used as lengths and
            // offsets match the bytes.
            byte[] text = Encoding.Latin1.GetBytes(string.Concat(first.Concat(second).Concat(common)));
            w.Write(text.Length);
            w.Write(text);
            w.Write(clubs.Length);
            for (short id = 0; id < clubs.Length; id++)
                Club(w, id, clubs[id], 0x8000, 0xFFFF, 0xFFFF, 0x8000);
            w.Write(people.Length);
            for (short id = 0; id < people.Length; id++)
                Person(w, id, people[id].First, people[id].Second, people[id].Common, people[id].Club, people[id].PlayingData, (ushort)(100 + 50 * id));
            return stream.ToArray();
        }

        /// <summary>
        /// The phone's shared storage that stubs/sdcard holds: a hidden file, and a folder with the
        /// sample database and a text file.
        /// </summary>
        public static string Storage(string root)
        {
            Directory.CreateDirectory(Path.Combine(root, "Download"));
            File.WriteAllText(Path.Combine(root, ".nomedia"), "");
            File.WriteAllText(Path.Combine(root, "Download", "notes.txt"), "Not a database.\n");
            // The second person has a common name, the third has no club, and the fourth has no
            // playing data; the activity tests expect the fourth to be missing from the players
            // page.
            File.WriteAllBytes(Path.Combine(root, "Download", "sample.dat"), Database(
                new[] { "Alan", "Jos\u00e9", "Sam", "Tom" }, new[] { "Smith", "Garc\u00eda", "Jones", "Brown" }, new[] { "Nando" },
                new[] { "Ashford United", "Brookvale City", "Castle Rovers" },
                (0, 0, -1, 0, 0), (1, 1, 0, 1, 1), (2, 2, -1, -1, 2), (3, 3, -1, 2, -1)));
            return root;
        }
    }
}
