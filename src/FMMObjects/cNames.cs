/*
 * Reads one 9-byte name-index entry: a 32-bit data offset, an ID, a nation and a count byte. A
 * failed read is swallowed, leaving every field not yet read at zero.
 */
using System.IO;
namespace FMMObjects
{
    public class cNames
    {
        public int data_offset;
        public short ID;
        public short nation;
        public byte count;

        public cNames() { }

        public cNames(BinaryReader reader)
        {
            try
            {
                data_offset = reader.ReadInt32();
                ID = reader.ReadInt16();
                nation = reader.ReadInt16();
                count = reader.ReadByte();
            }
            catch
            { }
        }
    }
}
