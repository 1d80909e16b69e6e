/*
 * Holds one row of four values: a string Marca_html, a short Marca_flag and the strings Usuariocod
 * and Usuarionombre, each read and written through a gxTpr_ property with no checks. The
 * constructor sets the flag to 0 and the strings to empty, so a fresh row has no null member.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [Serializable]
   public class Sdtsdt_responsables_proyectos : GxUserType
   {
      public Sdtsdt_responsables_proyectos( IGxContext context )
      {
         this.context = context;
         gxTv_Sdtsdt_responsables_proyectos_Marca_html = "";
         gxTv_Sdtsdt_responsables_proyectos_Marca_flag = 0;
         gxTv_Sdtsdt_responsables_proyectos_Usuariocod = "";
         gxTv_Sdtsdt_responsables_proyectos_Usuarionombre = "";
      }

      public string gxTpr_Marca_html
      {
         get { return gxTv_Sdtsdt_responsables_proyectos_Marca_html ; }
         set { gxTv_Sdtsdt_responsables_proyectos_Marca_html = value; }
      }

      /// <summary>
      /// Marca_flag and Marca_html are stored independently, and nothing here derives one from the
      /// other, so a caller changing one must set the other itself.
      /// </summary>
      public short gxTpr_Marca_flag
      {
         get { return gxTv_Sdtsdt_responsables_proyectos_Marca_flag ; }
         set { gxTv_Sdtsdt_responsables_proyectos_Marca_flag = value; }
      }

      public string gxTpr_Usuariocod
      {
         get { return gxTv_Sdtsdt_responsables_proyectos_Usuariocod ; }
         set { gxTv_Sdtsdt_responsables_proyectos_Usuariocod = value; }
      }

      public string gxTpr_Usuarionombre
      {
         get { return gxTv_Sdtsdt_responsables_proyectos_Usuarionombre ; }
         set { gxTv_Sdtsdt_responsables_proyectos_Usuarionombre = value; }
      }

      protected string gxTv_Sdtsdt_responsables_proyectos_Marca_html ;
      protected short gxTv_Sdtsdt_responsables_proyectos_Marca_flag ;
      protected string gxTv_Sdtsdt_responsables_proyectos_Usuariocod ;
      protected string gxTv_Sdtsdt_responsables_proyectos_Usuarionombre ;
   }
}
