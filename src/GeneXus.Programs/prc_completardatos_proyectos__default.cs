/*
 * Provides a single update cursor that sets ProyPerTot on every ACMPROY10 row to the number of its
 * ACMPROY20 rows with RProyEstReg 'A', so a project with no such rows gets 0. The statement takes
 * no parameters, and its definition is built once into a static array.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class prc_completardatos_proyectos__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP004A2;
            prmP004A2 = new Object[] {
            };
            def= new CursorDef[] {
                new CursorDef("P004A2", "UPDATE [ACMPROY10] SET [ProyPerTot]=(SELECT COUNT(*) FROM [ACMPROY20] T2 WHERE T2.[ProyId] = [ACMPROY10].[ProyId] AND T2.[RProyEstReg] = 'A')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP004A2)
            };
         }
      }
   }
}
