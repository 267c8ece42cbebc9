/*
 * Supplies the minute delay for each review step of a spaced repetition schedule.
 */
namespace EZMemoLib
{
    public class Curve
    {
        /// <summary>
        /// 20 minutes, 1 hour, 8 hours, 1 day, 2 days, 6 days, 30 days.
        /// </summary>
        public static long[] CurveMinutes = new long[7]
    {
      20L,
      60L,
      480L,
      1440L,
      2880L,
      8640L,
      43200L
    };

        public static long GetNextMinutes(long index)
        {
            long num = 0;
            // An index past the end yields 30 days (43200), the same value as the last step. A
            // negative index throws IndexOutOfRangeException.
            if (index < Curve.CurveMinutes.Length)
            {
                num = Curve.CurveMinutes[index];
            }
            else
            {
                num = 30L * 24L * 60L;
            }
            return num;
        }
    }
}
