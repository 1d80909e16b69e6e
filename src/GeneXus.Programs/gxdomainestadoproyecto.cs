/*
 * Maps the codes '1' to '9', 'A', 'B' and the empty code to Spanish state descriptions in a static
 * ListDictionary. getDescription trims the key first, so " 3 " gives "En desarrollo" and a key of
 * only spaces matches the empty code, giving "Sin estado"; an unknown key gives an empty string.
 * getValues returns the twelve keys in insertion order, with the empty code last.
 */
using System;
using System.Collections.Specialized;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class gxdomainestadoproyecto
   {
      private static ListDictionary domain = new ListDictionary();

      static gxdomainestadoproyecto( )
      {
         domain["1"] = "Por iniciar";
         domain["2"] = "En análisis";
         domain["3"] = "En desarrollo";
         domain["4"] = "En pruebas";
         domain["5"] = "En producción";
         domain["6"] = "Suspendido";
         domain["7"] = "Cancelado";
         domain["8"] = "Terminado";
         domain["9"] = "En espera";
         domain["A"] = "Observado";
         domain["B"] = "Rechazado";
         domain[""] = "Sin estado";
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
