/*
 * Wraps a single string, Recu_id, that starts empty and is read and written through gxTpr_Recu_id
 * with no checks.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [Serializable]
   public class SdtSDT_SEG_RECURSOS : GxUserType
   {
      public SdtSDT_SEG_RECURSOS( IGxContext context )
      {
         this.context = context;
         gxTv_SdtSDT_SEG_RECURSOS_Recu_id = "";
      }

      public string gxTpr_Recu_id
      {
         get { return gxTv_SdtSDT_SEG_RECURSOS_Recu_id ; }
         set { gxTv_SdtSDT_SEG_RECURSOS_Recu_id = value; }
      }

      protected string gxTv_SdtSDT_SEG_RECURSOS_Recu_id ;
   }
}
