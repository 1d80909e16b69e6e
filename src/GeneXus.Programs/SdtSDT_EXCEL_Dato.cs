/*
 * Holds one string value, Dato, together with its short row and column numbers, Fila and Columna;
 * SdtSDT_EXCEL keeps these items in its Datos collection. The constructor starts both numbers at 0
 * and the text empty, and each setter stores what it is given with no range check.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [Serializable]
   public class SdtSDT_EXCEL_Dato : GxUserType
   {
      public SdtSDT_EXCEL_Dato( IGxContext context )
      {
         this.context = context;
         gxTv_SdtSDT_EXCEL_Dato_Fila = 0;
         gxTv_SdtSDT_EXCEL_Dato_Columna = 0;
         gxTv_SdtSDT_EXCEL_Dato_Dato = "";
      }

      public short gxTpr_Fila
      {
         get { return gxTv_SdtSDT_EXCEL_Dato_Fila ; }
         set { gxTv_SdtSDT_EXCEL_Dato_Fila = value; }
      }

      public short gxTpr_Columna
      {
         get { return gxTv_SdtSDT_EXCEL_Dato_Columna ; }
         set { gxTv_SdtSDT_EXCEL_Dato_Columna = value; }
      }

      public string gxTpr_Dato
      {
         get { return gxTv_SdtSDT_EXCEL_Dato_Dato ; }
         set { gxTv_SdtSDT_EXCEL_Dato_Dato = value; }
      }

      protected short gxTv_SdtSDT_EXCEL_Dato_Fila ;
      protected short gxTv_SdtSDT_EXCEL_Dato_Columna ;
      protected string gxTv_SdtSDT_EXCEL_Dato_Dato ;
   }
}
