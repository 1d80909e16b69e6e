/*
 * Holds one item with a short Id, a string Idv, a string Value and a Selected flag, each behind a
 * gxTpr_ property that stores what it is given without checks. The constructor starts the item
 * unselected, with Id 0 and empty strings.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [Serializable]
   public class SdtSdtChosen_SdtChosenItem : GxUserType
   {
      public SdtSdtChosen_SdtChosenItem( IGxContext context )
      {
         this.context = context;
         gxTv_SdtSdtChosen_SdtChosenItem_Id = 0;
         gxTv_SdtSdtChosen_SdtChosenItem_Idv = "";
         gxTv_SdtSdtChosen_SdtChosenItem_Value = "";
         gxTv_SdtSdtChosen_SdtChosenItem_Selected = false;
      }

      /// <summary>
      /// Id is a short, so it only holds -32768 to 32767, while Idv keeps an identifier as text;
      /// both can be set on one item, and nothing here keeps them in step.
      /// </summary>
      public short gxTpr_Id
      {
         get { return gxTv_SdtSdtChosen_SdtChosenItem_Id ; }
         set { gxTv_SdtSdtChosen_SdtChosenItem_Id = value; }
      }

      public string gxTpr_Idv
      {
         get { return gxTv_SdtSdtChosen_SdtChosenItem_Idv ; }
         set { gxTv_SdtSdtChosen_SdtChosenItem_Idv = value; }
      }

      public string gxTpr_Value
      {
         get { return gxTv_SdtSdtChosen_SdtChosenItem_Value ; }
         set { gxTv_SdtSdtChosen_SdtChosenItem_Value = value; }
      }

      public bool gxTpr_Selected
      {
         get { return gxTv_SdtSdtChosen_SdtChosenItem_Selected ; }
         set { gxTv_SdtSdtChosen_SdtChosenItem_Selected = value; }
      }

      protected short gxTv_SdtSdtChosen_SdtChosenItem_Id ;
      protected string gxTv_SdtSdtChosen_SdtChosenItem_Idv ;
      protected string gxTv_SdtSdtChosen_SdtChosenItem_Value ;
      protected bool gxTv_SdtSdtChosen_SdtChosenItem_Selected ;
   }
}
