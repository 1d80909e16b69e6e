/*
 * Holds one string, Value, that starts empty and is read and written through gxTpr_Value;
 * SdtSdtChosenResult keeps a collection of these.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [Serializable]
   public class SdtSdtChosenResultItem : GxUserType
   {
      public SdtSdtChosenResultItem( IGxContext context )
      {
         this.context = context;
         gxTv_SdtSdtChosenResultItem_Value = "";
      }

      public string gxTpr_Value
      {
         get { return gxTv_SdtSdtChosenResultItem_Value ; }
         set { gxTv_SdtSdtChosenResultItem_Value = value; }
      }

      protected string gxTv_SdtSdtChosenResultItem_Value ;
   }
}
