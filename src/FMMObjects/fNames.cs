/*
 * Reads one 9-byte name-index entry of offset, ID, nation and count in that order. Any exception
 * during the reads is caught, so a short stream yields a partly zeroed entry.
 */
using System.IO;
namespace FMMObjects
{
    public class fNames
    {
        public int data_offset;
        public short ID;
        public short nation;
        public byte count;

        public fNames() { }

        public fNames(BinaryReader reader)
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
