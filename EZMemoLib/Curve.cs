using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace EZMemoLib
{
    public class Curve
    {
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
            if (index < (long)Curve.CurveMinutes.Length)
            {
                num = (long)Curve.CurveMinutes[index];
            }
            else
            {
                int index1 = 30;
                num = (long)index1 * 24L * 60L;
            }
            return num;
        }
    }
}
