/*
 * Inserts one row into the AACT table. execute stores its five string arguments, and initialize
 * builds the data store provider around the apract_guardar_auditoria__default helper.
 * executePrivate then stamps the current date and time, runs the single INSERT cursor P001A2,
 * commits and cleans up. The helper's cursor definition is built once and kept in a static array
 * shared by all instances.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class apract_guardar_auditoria : GXProcedure
   {
      public apract_guardar_auditoria( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_AActUsu ,
                           string aP1_AActUsuNom ,
                           string aP2_AActPgmNom ,
                           string aP3_AActPgmDes ,
                           string aP4_AActDes )
      {
         this.AV8AActUsu = aP0_AActUsu;
         this.AV9AActUsuNom = aP1_AActUsuNom;
         this.AV10AActPgmNom = aP2_AActPgmNom;
         this.AV11AActPgmDes = aP3_AActPgmDes;
         this.AV12AActDes = aP4_AActDes;
         // initialize must run after the arguments are copied and before executePrivate, because
         // it creates pr_default, which executePrivate uses at once.
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Using cursor P001A2 */
         A1AActFch = DateTime.Today;
         A2AActHor = DateTime.Now;
         // The array order must match the INSERT's parameters: the date, the time, then the five
         // arguments in the order execute receives them.
         pr_default.execute(0, new Object[] {A1AActFch, A2AActHor, AV8AActUsu, AV9AActUsuNom, AV10AActPgmNom, AV11AActPgmDes, AV12AActDes});
         pr_default.close(0);
         context.CommitDataStores("apract_guardar_auditoria",pr_default);
         cleanup();
      }

      public override void initialize( )
      {
         // These MinValue defaults are always overwritten in executePrivate before the insert uses
         // them.
         A1AActFch = DateTime.MinValue;
         A2AActHor = DateTime.MinValue;
         pr_default = new DataStoreProvider(context, new apract_guardar_auditoria__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      private DateTime A1AActFch ;
      private DateTime A2AActHor ;
      private string AV8AActUsu ;
      private string AV9AActUsuNom ;
      private string AV10AActPgmNom ;
      private string AV11AActPgmDes ;
      private string AV12AActDes ;
      private IDataStoreProvider pr_default ;
   }

   public class apract_guardar_auditoria__default : DataStoreHelperBase, IDataStoreHelper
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
         // def is static and filled only while it is null, so every helper instance returns a
         // cursor over the same single definition.
         if ( def == null )
         {
            def= new CursorDef[] {
                new CursorDef("P001A2", "INSERT INTO [AACT]([AActFch], [AActHor], [AActUsu], [AActUsuNom], [AActPgmNom], [AActPgmDes], [AActDes]) VALUES(@AActFch, @AActHor, @AActUsu, @AActUsuNom, @AActPgmNom, @AActPgmDes, @AActDes)", GxErrorMask.GX_NOMASK)
            };
         }
      }
   }
}
