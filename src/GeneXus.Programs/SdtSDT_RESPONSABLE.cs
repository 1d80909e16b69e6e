/*
 * Pairs two strings, Resusecod and Resusenomcom, each reached through a gxTpr_ property that reads
 * or writes its protected field directly. Both start as empty strings, so a new instance has no
 * null member until a setter is given null.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [Serializable]
   public class SdtSDT_RESPONSABLE : GxUserType
   {
      public SdtSDT_RESPONSABLE( IGxContext context )
      {
         this.context = context;
         gxTv_SdtSDT_RESPONSABLE_Resusecod = "";
         gxTv_SdtSDT_RESPONSABLE_Resusenomcom = "";
      }

      public string gxTpr_Resusecod
      {
         get { return gxTv_SdtSDT_RESPONSABLE_Resusecod ; }
         set { gxTv_SdtSDT_RESPONSABLE_Resusecod = value; }
      }

      public string gxTpr_Resusenomcom
      {
         get { return gxTv_SdtSDT_RESPONSABLE_Resusenomcom ; }
         set { gxTv_SdtSDT_RESPONSABLE_Resusenomcom = value; }
      }

      protected string gxTv_SdtSDT_RESPONSABLE_Resusecod ;
      protected string gxTv_SdtSDT_RESPONSABLE_Resusenomcom ;
   }
}
