/*
 * Renders a read-only list of the people responsible for a project, taken from a JSON collection
 * stored in the web session under "ses_sdt_responsables_proyectos". ComponentInit allocates the
 * collection and the session handle, and componentprepare takes the control prefix and the project
 * id and name from its arguments. componentstart then fills the collection from the session, and
 * componentdraw writes a header and one table row per item. Drawing happens once, until
 * setjustcreated clears wbLoad.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class wbc_act_responsable_proyecto : GXWebComponent
   {
      public wbc_act_responsable_proyecto( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public override void ComponentInit( )
      {
         initialize();
      }

      public override void setjustcreated( )
      {
         wbLoad = false;
      }

      public override void componentprepare( Object[] obj )
      {
         // obj[0] prefixes every control id written by componentdraw; obj[2] and obj[3] hold the
         // project id and name shown in the header, and obj[1] is not read.
         sPrefix = (string)(obj[0]);
         AV8ProyId = (string)(obj[2]);
         AV9ProyNom = (string)(obj[3]);
      }

      public override void componentstart( )
      {
         /* Start Routine */
         AV10sdt_responsables_proyectos.FromJSonString(AV11WEBSESSION.Get("ses_sdt_responsables_proyectos"), null);
      }

      public override void componentdraw( )
      {
         // Keeps the markup from being written twice until setjustcreated resets the flag.
         if ( ! wbLoad )
         {
            GxWebStd.gx_div_start( context, sPrefix+"MAINTABLE", 1, "Table");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, sPrefix+"TXTPROYNOM", "Responsables del desarrollo: "+StringUtil.Trim( AV9ProyNom)+" ("+StringUtil.Trim( AV8ProyId)+")", "", "", "", "'"+sPrefix+"'"+",false,"+"''", "", "TextBlock", 0, "", 1, 1, 0, "HLP_wbc_act_responsable_proyecto.htm");
            GxWebStd.gx_table_start( context, sPrefix+"GRID", sPrefix+"GRID", "", "Table table-bordered", 0, "", "", 1, 2, "", "", "", 0);
            AV13GXV1 = 1;
            // The collection is 1-based: with Count 3 the loop reads items 1, 2 and 3 and stops
            // when the counter reaches 4.
            while ( AV13GXV1 <= AV10sdt_responsables_proyectos.Count )
            {
               AV12sdt_responsables_proyectositem = ((Sdtsdt_responsables_proyectos)AV10sdt_responsables_proyectos.Item(AV13GXV1));
               context.WriteHtmlText( "<tr><td>"+AV12sdt_responsables_proyectositem.gxTpr_Marca_html+"</td><td>"+AV12sdt_responsables_proyectositem.gxTpr_Usuarionombre+"</td></tr>") ;
               AV13GXV1 = (int)(AV13GXV1+1);
            }
            context.WriteHtmlText( "</table>") ;
            GxWebStd.gx_div_end( context) ;
         }
         wbLoad = true;
      }

      public override void initialize( )
      {
         sPrefix = "";
         AV8ProyId = "";
         AV9ProyNom = "";
         // Creating the collection here gives componentstart an instance to fill from the session
         // before componentdraw reads Count.
         AV10sdt_responsables_proyectos = new GXBaseCollection<Sdtsdt_responsables_proyectos>( context, "sdt_responsables_proyectos", "Intranetu8");
         AV11WEBSESSION = context.GetSession();
         AV12sdt_responsables_proyectositem = new Sdtsdt_responsables_proyectos(context);
      }

      private int AV13GXV1 ;
      private bool wbLoad ;
      private string sPrefix ;
      private string AV8ProyId ;
      private string AV9ProyNom ;
      private IGxSession AV11WEBSESSION ;
      private GXBaseCollection<Sdtsdt_responsables_proyectos> AV10sdt_responsables_proyectos ;
      private Sdtsdt_responsables_proyectos AV12sdt_responsables_proyectositem ;
   }
}
