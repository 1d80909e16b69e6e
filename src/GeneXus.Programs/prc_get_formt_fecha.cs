/*
 * Returns, through the out parameter, an HTML script block and writes nothing to the page itself.
 * Once run in the page, the script looks up the element whose id is the trimmed control name and,
 * only if it exists, sets a placeholder, a title and a maximum length of 10, exactly the length of
 * dd/mm/aaaa.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prc_get_formt_fecha : GXProcedure
   {
      public prc_get_formt_fecha( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Control ,
                           out string aP1_Html )
      {
         this.AV8Control = aP0_Control;
         this.AV9Html = "" ;
         initialize();
         executePrivate();
         aP1_Html=this.AV9Html;
      }

      void executePrivate( )
      {
         /* The date field takes dd/mm/yyyy */
         AV9Html = "<script>(function(){var e=document.getElementById(\"" + StringUtil.Trim( AV8Control) + "\");";
         AV9Html = AV9Html + "if(e){e.placeholder=\"dd/mm/aaaa\";e.maxLength=10;e.title=\"Fecha (dd/mm/aaaa)\";}})();</script>";
         cleanup();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private string AV8Control ;
      private string AV9Html ;
   }
}
