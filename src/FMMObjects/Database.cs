using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FMMUtils;

namespace FMMObjects
{
    /// <summary>
    /// Reads a game database: the first, second and common name indexes, the names' text, the
    /// clubs and the people, each table an int count followed by its items.
    /// </summary>
    public static class Database
    {
        /// <summary>
        /// Returns the people with their names and club name joined. A file that runs out of bytes
        /// is not a database and throws EndOfStreamException.
        /// </summary>
        public static List<Person> ReadPeople(string path)
        {
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                var firstIndex = ReadTable(reader, r => new fNames(r)).Select(n => (n.ID, n.data_offset, n.count)).ToList();
                var secondIndex = ReadTable(reader, r => new sNames(r)).Select(n => (n.ID, n.data_offset, n.count)).ToList();
                var commonIndex = ReadTable(reader, r => new cNames(r)).Select(n => (n.ID, n.data_offset, n.count)).ToList();
                int length = reader.ReadInt32();
                if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
                    throw new EndOfStreamException();
                string text = reader.ReadString(length);
                Dictionary<short, string> firstNames = Names(firstIndex, text);
                Dictionary<short, string> secondNames = Names(secondIndex, text);
                Dictionary<short, string> commonNames = Names(commonIndex, text);

                var clubNames = new Dictionary<short, string>();
                foreach (Club club in ReadTable(reader, r => new Club(r)))
                    clubNames[club.ID] = club.Name.Split('\0')[0];

                List<Person> people = ReadTable(reader, r => new Person(r));
                foreach (Person person in people)
                {
                    firstNames.TryGetValue(person.FirstNameID, out person.FirstName);
                    secondNames.TryGetValue(person.SecondNameID, out person.SecondName);
                    commonNames.TryGetValue(person.CommonNameID, out person.CommonName);
                    person.FullName = string.IsNullOrEmpty(person.CommonName)
                        ? person.FirstName + " " + person.SecondName
                        : person.CommonName;
                    if (clubNames.TryGetValue(person.ClubContracted, out string clubName))
                        person.ClubName = clubName;
                }
                return people;
            }
        }

        private static List<T> ReadTable<T>(BinaryReader reader, Func<BinaryReader, T> read)
        {
            int count = reader.ReadInt32();
            var items = new List<T>();
            for (int i = 0; i < count; i++)
            {
                // The name index records swallow a short read, so the end is checked here.
                if (reader.BaseStream.Position == reader.BaseStream.Length)
                    throw new EndOfStreamException();
                items.Add(read(reader));
            }
            return items;
        }

        private static Dictionary<short, string> Names(List<(short ID, int Offset, byte Count)> index, string text)
        {
            var names = new Dictionary<short, string>();
            foreach (var entry in index)
                names[entry.ID] = text.Substring(entry.Offset, entry.Count);
            return names;
        }
    }
}
