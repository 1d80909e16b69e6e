/*
 * Holds a title, a description, a short column count and a collection of SdtSDT_EXCEL_Dato cells,
 * each reached through a gxTpr_ property that reads or writes its protected field with no checks.
 * The constructor empties the strings, zeroes the count and creates the collection on the same
 * context, so no member starts null.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [Serializable]
   public class SdtSDT_EXCEL : GxUserType
   {
      public SdtSDT_EXCEL( IGxContext context )
      {
         this.context = context;
         gxTv_SdtSDT_EXCEL_Titulo = "";
         gxTv_SdtSDT_EXCEL_Descripcion = "";
         gxTv_SdtSDT_EXCEL_Nrocolumnas = 0;
         gxTv_SdtSDT_EXCEL_Datos = new GXBaseCollection<SdtSDT_EXCEL_Dato>( context, "SDT_EXCEL.Dato", "Intranetu8");
      }

      public string gxTpr_Titulo
      {
         get { return gxTv_SdtSDT_EXCEL_Titulo ; }
         set { gxTv_SdtSDT_EXCEL_Titulo = value; }
      }

      public string gxTpr_Descripcion
      {
         get { return gxTv_SdtSDT_EXCEL_Descripcion ; }
         set { gxTv_SdtSDT_EXCEL_Descripcion = value; }
      }

      /// <summary>
      /// Nrocolumnas is not derived from Datos, and nothing here checks it against the column
      /// numbers of the cells.
      /// </summary>
      public short gxTpr_Nrocolumnas
      {
         get { return gxTv_SdtSDT_EXCEL_Nrocolumnas ; }
         set { gxTv_SdtSDT_EXCEL_Nrocolumnas = value; }
      }

      public GXBaseCollection<SdtSDT_EXCEL_Dato> gxTpr_Datos
      {
         get { return gxTv_SdtSDT_EXCEL_Datos ; }
         set { gxTv_SdtSDT_EXCEL_Datos = value; }
      }

      protected string gxTv_SdtSDT_EXCEL_Titulo ;
      protected string gxTv_SdtSDT_EXCEL_Descripcion ;
      protected short gxTv_SdtSDT_EXCEL_Nrocolumnas ;
      protected GXBaseCollection<SdtSDT_EXCEL_Dato> gxTv_SdtSDT_EXCEL_Datos ;
   }
}
