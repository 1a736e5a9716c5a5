/*
 * Adds two reads to BinaryReader: a date stored as a 16-bit day then a 16-bit year, and a
 * fixed-width string decoded as Windows-1252.
 */
using System.IO;
using System.Text;

namespace FMMUtils
{
    public static class BinaryReaderExtension
    {
        static BinaryReaderExtension()
        {
            // .NET knows Windows-1252 only once its code pages are registered.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public static FMMDate ReadDate(this BinaryReader reader)
        {
            short day = reader.ReadInt16();
            short year = reader.ReadInt16();
            return new FMMDate(day, year);
        }

        /// <summary>
        /// ReadBytes returns fewer than length bytes at the end of the stream, so the string is
        /// then shorter rather than the call failing.
        /// </summary>
        public static string ReadString(this BinaryReader reader, int length)
        {
            byte[] array = reader.ReadBytes(length);
            return Encoding.GetEncoding(1252).GetString(array);
        }
    }
}
