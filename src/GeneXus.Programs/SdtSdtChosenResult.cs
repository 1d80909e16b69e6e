/*
 * Wraps one collection of SdtSdtChosenResultItem, created empty on the same context in the
 * constructor so items can be added at once; the setter replaces the whole collection, and a null
 * it is given is kept.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [Serializable]
   public class SdtSdtChosenResult : GxUserType
   {
      public SdtSdtChosenResult( IGxContext context )
      {
         this.context = context;
         gxTv_SdtSdtChosenResult_Chosenresult = new GXBaseCollection<SdtSdtChosenResultItem>( context, "SdtChosenResult.Item", "Intranetu8");
      }

      public GXBaseCollection<SdtSdtChosenResultItem> gxTpr_Chosenresult
      {
         get { return gxTv_SdtSdtChosenResult_Chosenresult ; }
         set { gxTv_SdtSdtChosenResult_Chosenresult = value; }
      }

      protected GXBaseCollection<SdtSdtChosenResultItem> gxTv_SdtSdtChosenResult_Chosenresult ;
   }
}
