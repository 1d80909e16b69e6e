/*
 * Maps the short keys 1, 2 and 3 to Alta, Media and Baja in a static ListDictionary filled once by
 * the static constructor. getDescription returns an empty string for any other key, and getValues
 * lists the keys in insertion order.
 */
using System;
using System.Collections.Specialized;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class gxdomaincactprio
   {
      private static ListDictionary domain = new ListDictionary();

      static gxdomaincactprio( )
      {
         domain[(short)1] = "Alta";
         domain[(short)2] = "Media";
         domain[(short)3] = "Baja";
      }

      public static string getDescription( IGxContext context ,
                                           short key )
      {
         return (string)(domain[key]==null ? "" : domain[key]) ;
      }

      public static GxSimpleCollection<short> getValues( )
      {
         GxSimpleCollection<short> value = new GxSimpleCollection<short>();
         foreach ( short key in domain.Keys )
         {
            value.Add(key, 0);
         }
         return value;
      }
   }
}
