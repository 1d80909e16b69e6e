/*
 * Maps P, R and T to Proyecto, Requerimiento and Tarea cotidiana in a static ListDictionary built
 * once by the static constructor. getDescription trims the key and returns an empty string for any
 * code not listed, and getValues returns the three keys in the order P, R, T.
 */
using System;
using System.Collections.Specialized;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class gxdomaintipo_proyecto
   {
      private static ListDictionary domain = new ListDictionary();

      static gxdomaintipo_proyecto( )
      {
         domain["P"] = "Proyecto";
         domain["R"] = "Requerimiento";
         domain["T"] = "Tarea cotidiana";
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
