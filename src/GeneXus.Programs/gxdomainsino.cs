/*
 * Maps "S" to "Sí" and "N" to "No" in a static ListDictionary. getDescription trims the key first,
 * so "S " still gives "Sí", while lowercase "s" or any other key gives an empty string; getValues
 * returns S, then N.
 */
using System;
using System.Collections.Specialized;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class gxdomainsino
   {
      private static ListDictionary domain = new ListDictionary();

      static gxdomainsino( )
      {
         domain["S"] = "Sí";
         domain["N"] = "No";
      }

      public static string getDescription( IGxContext context ,
                                           string key )
      {
         string rtkey = StringUtil.Trim( key);
         return (string)(domain[rtkey]==null ? "" : domain[rtkey]) ;
      }

      public static GxSimpleCollection<string> getValues( )
      {
         GxSimpleCollection<string> value = new GxSimpleCollection<string>();
         foreach ( string key in domain.Keys )
         {
            value.Add(key, 0);
         }
         return value;
      }
   }
}
