/*
 * Reads a 9-byte entry: 32-bit data offset, 16-bit ID, 16-bit nation, one count byte. Exceptions
 * are swallowed, so fields after a failed read keep their zero defaults.
 */
using System.IO;
namespace FMMObjects
{
    public class sNames
    {
        public int data_offset;
        public short ID;
        public short nation;
        public byte count;

        public sNames() { }

        public sNames(BinaryReader reader)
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
