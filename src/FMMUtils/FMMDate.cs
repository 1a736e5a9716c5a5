/*
 * Holds a date as a Day and a Year value; the parameterless constructor leaves both at zero.
 */
namespace FMMUtils
{
    public class FMMDate
    {
        public short Day;
        public short Year;

        public FMMDate(short day, short year)
        {
            Day = day;
            Year = year;
        }

        public FMMDate()
        {
            
        }
    }
}
