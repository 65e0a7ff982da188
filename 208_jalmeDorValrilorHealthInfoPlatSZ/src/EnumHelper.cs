/*
 * Maps a short code string to a DataElmentEnum member by exact, case-sensitive match, so "S",
 * "RS", "MS", "D", "T" and "DT" each give the member of the same name.
 */
using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
   public class EnumHelper
    {

       public static DataElmentEnum DataElementEnum(string mss)
       {
           switch (mss)
           {
               case "S":
                   return DataElmentEnum.S;
               case "RS":
                   return DataElmentEnum.RS;
               case "MS":
                   return DataElmentEnum.MS;
               case "D":
                   return DataElmentEnum.D;
               case "T":
                   return DataElmentEnum.T;
               case "DT":
                   return DataElmentEnum.DT;
               // Any other input, including null or a lowercase code, falls back to S, so callers
               // cannot tell an unknown code from a real "S".
               default :
                   return DataElmentEnum.S;
           }
       }

    }
}
