/*
 * Turns a state code into a six-digit hexadecimal color string with no leading '#'. execute stores
 * the code, executePrivate picks the color through a chain of comparisons, and execute returns it
 * through the out parameter. The codes checked are the same '1' to '9', 'A' and 'B' that
 * gxdomainestadoproyecto lists, and any other code gets 999999.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prc_get_color_estado : GXProcedure
   {
      public prc_get_color_estado( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_ProyEstado ,
                           out string aP1_Color )
      {
         this.AV8ProyEstado = aP0_ProyEstado;
         // This empty start value never reaches the caller, because every branch of the chain,
         // including the final else, assigns AV9Color.
         this.AV9Color = "" ;
         initialize();
         executePrivate();
         aP1_Color=this.AV9Color;
      }

      void executePrivate( )
      {
         // The empty code, which gxdomainestadoproyecto describes as "Sin estado", has no branch
         // of its own, so it falls to the else and gets 999999 like any unknown code.
         if ( StringUtil.StrCmp(AV8ProyEstado, "1") == 0 )
         {
            AV9Color = "777777";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "2") == 0 )
         {
            AV9Color = "00C0EF";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "3") == 0 )
         {
            AV9Color = "3C8DBC";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "4") == 0 )
         {
            AV9Color = "F39C12";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "5") == 0 )
         {
            AV9Color = "00A65A";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "6") == 0 )
         {
            AV9Color = "605CA8";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "7") == 0 )
         {
            AV9Color = "DD4B39";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "8") == 0 )
         {
            AV9Color = "001F3F";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "9") == 0 )
         {
            AV9Color = "FF851B";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "A") == 0 )
         {
            AV9Color = "D81B60";
         }
         else if ( StringUtil.StrCmp(AV8ProyEstado, "B") == 0 )
         {
            AV9Color = "111111";
         }
         else
         {
            AV9Color = "999999";
         }
         cleanup();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private string AV8ProyEstado ;
      private string AV9Color ;
   }
}
