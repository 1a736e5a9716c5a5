using System.Drawing;

namespace FMMUtils
{
    public static class ColorConverterExtension
    {
        //CONVERTS ARGB1555 TO A COLOUR OBJECT
        //firstbit = transparency
        //next 5 bits - red
        //middle 5 bits - green
        //last 5 bits blue

        public static Color FromARGB1555(this ColorConverter colorConverter, ushort c)
        {
            // Each 5-bit channel is shifted to the top of its byte, and its top three bits are
            // copied into the low bits, so 31 becomes 255. The alpha bit 0x8000 times 0x1FE00
            // gives 0xFF000000.
            uint alpha = c & 0x8000u;
            uint r = c & 0x7C00u;
            uint g = c & 0x03E0u;
            uint b = c & 0x001Fu;
            uint rgb = (r << 9) | (g << 6) | (b << 3);
            return Color.FromArgb(
                ((int)alpha * 0x1FE00) |
                ((int)rgb) |
                ((int)rgb >> 5 & 460551));
        }

        //CONVERTS A COLOUR TO A ARGB
        public static ushort ToARGB1555(this ColorConverter colorConverter, Color color)
        {
            int ARGB = color.ToArgb();
            // Keeps the top alpha bit and the top 5 bits of each channel, so a round trip loses
            // the low 3 bits.
            return (ushort)(ARGB >> 16 & 32768 | ARGB >> 9 & 31744 | ARGB >> 6 & 992 | ARGB >> 3 & 31);
        }
    }
}
