/*
 * Code-behind for a project list page with a paged grid (grid 120) and six multi-select "chosen"
 * filter controls. The Chosen* routines fill each control's option list with sequential Ids
 * starting at 1. S192 later reads the selected Ids back from each control's JSON attribute and
 * turns them into filter collections of codes. The pager handlers move AV25PageActual, then call
 * S202, which rebuilds the filters, lets prc_paginado settle the page and total pages, and jumps
 * the grid there. The wb_table methods write the HTML for the pager bar, the action links and
 * three of the filter controls.
 */
using GeneXus;
using System;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Programs;

namespace GeneXus.Programs {
   public partial class wbp_act_proyectos : GXDataArea
   {
      /// <summary>
      /// Handler for the 'PAGE ANTERIOR' button: steps back one page and reloads. For example, page
      /// 3 becomes 2 before S202 runs. From page 1 it becomes 0, but S202 passes the value by ref
      /// to prc_paginado, which may replace it before the grid moves.
      /// </summary>
      protected void E161N2( )
      {
         AV25PageActual = (int)(AV25PageActual-1) ;
         // Sends the tentative page number to the client as a left-trimmed string of up to 8
         // digits. S202 sends it again after prc_paginado has had the chance to change it.
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         /* 'PAGE ANTERIOR' Routine */
         S202 ();
         // Stops here when S202 sets the subroutine-return flag, so the filter collections are not
         // sent back on that path.
         if (returnInSub) return;
         // Pushes the six filter collections that S192 rebuilt back to the client, so the
         // client-side copies match what the server used for this load.
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV30ProyResponsable", AV30ProyResponsable);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV33RProyUsu", AV33RProyUsu);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV29ProyPrioridad", AV29ProyPrioridad);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV31ProyTipo", AV31ProyTipo);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV32ProyTipoAreaGraf", AV32ProyTipoAreaGraf);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV27ProyEstado", AV27ProyEstado);
      }

      /// <summary>
      /// Handler for the 'PAGE SIGUIENTE' button: the same flow as the previous-page handler, one
      /// page forward. For example, page 2 becomes 3, and prc_paginado in S202 gets the chance to
      /// adjust it.
      /// </summary>
      protected void E171N2( )
      {
         AV25PageActual = (int)(AV25PageActual+1) ;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         /* 'PAGE SIGUIENTE' Routine */
         S202 ();
         if (returnInSub) return;
         // Returns the rebuilt filter collections to the client, as in the other pager handlers.
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV30ProyResponsable", AV30ProyResponsable);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV33RProyUsu", AV33RProyUsu);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV29ProyPrioridad", AV29ProyPrioridad);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV31ProyTipo", AV31ProyTipo);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV32ProyTipoAreaGraf", AV32ProyTipoAreaGraf);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV27ProyEstado", AV27ProyEstado);
      }

      /// <summary>
      /// Handler for the 'PAGE ULTIMA' button: jumps to AV39TotalPage. That value was last set by
      /// prc_paginado during an earlier S202 run, so it reflects the record count at that time, not
      /// the count about to be taken.
      /// </summary>
      protected void E181N2( )
      {
         AV25PageActual = AV39TotalPage;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         /* 'PAGE ULTIMA' Routine */
         S202 ();
         if (returnInSub) return;
         // Returns the rebuilt filter collections to the client, as in the other pager handlers.
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV30ProyResponsable", AV30ProyResponsable);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV33RProyUsu", AV33RProyUsu);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV29ProyPrioridad", AV29ProyPrioridad);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV31ProyTipo", AV31ProyTipo);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV32ProyTipoAreaGraf", AV32ProyTipoAreaGraf);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV27ProyEstado", AV27ProyEstado);
      }

      /// <summary>
      /// Shared load step for all pager handlers. The order matters: the filters are rebuilt from
      /// the current control selections first, and only then is paging computed and the grid moved.
      /// </summary>
      protected void S202( )
      {
         /* 'LOAD' Routine */
         S192 ();
         // Leaves before paging when the flag is set during S192.
         if (returnInSub) return;
         // Gives prc_paginado the grid record count and the requested page (by ref). It returns
         // the total page count and two text outputs, and it may rewrite AV25PageActual.
         new prc_paginado(context ).execute(  subGrid_fnc_Recordcount(), ref  AV25PageActual, out  AV39TotalPage, out  AV44textopagina, out  AV46textopagina2) ;
         // Both page values are re-sent after prc_paginado runs, because either may differ from
         // what the client last saw.
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         AssignAttri("", false, "AV39TotalPage", StringUtil.LTrimStr( (decimal)(AV39TotalPage), 8, 0));
         // Moves the grid to the page as settled by prc_paginado, not to the raw value the handler
         // computed.
         subgrid_gotopage( AV25PageActual) ;
      }

      /// <summary>
      /// Puts a script into the caption of a label. When the caption is pushed to the client, the
      /// script calls the Bootstrap modal toggle on the element with id MYMODAL, which shows it if
      /// hidden and hides it if shown.
      /// </summary>
      protected void S172( )
      {
         /* 'PROCESSMODAL' Routine */
         lblHtml_script_Caption = "<script>$('#MYMODAL').modal('toggle')</script>";
         // The final true argument goes with this property push. Without AssignProp the new
         // caption would stay on the server and the script would never reach the page.
         AssignProp("", false, lblHtml_script_Internalname, "Caption", lblHtml_script_Caption, true);
      }

      /// <summary>
      /// Builds the option list for the responsible filter from prc_get_responsables. Each entry
      /// gets a running Id (1, 2, 3, ...), its code as Idv and its full name as Value, and starts
      /// unselected. The list is not cleared first, so entries are appended to whatever
      /// AV14ChosenDataResponsable already holds.
      /// </summary>
      protected void S112( )
      {
         /* 'CHOSENRESPONSABLE' Routine */
         AV24Id = 1 ;
         // Collections here are 1-based, so the loop runs from 1 up to and including Count.
         AV53GXV2 = 1;
         // The result goes through the temporary GXt_objcol variable because it is filled through
         // an out parameter, and is then copied back into AV52GXV1.
         GXt_objcol_SdtSDT_RESPONSABLE3 = AV52GXV1;
         new prc_get_responsables(context ).execute( out  GXt_objcol_SdtSDT_RESPONSABLE3) ;
         AV52GXV1 = GXt_objcol_SdtSDT_RESPONSABLE3;
         while ( AV53GXV2 <= AV52GXV1.Count )
         {
            AV35SDT_RESPONSABLE = ((SdtSDT_RESPONSABLE)AV52GXV1.Item(AV53GXV2));
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            // The running Id is cast to short. S192 matches selections on this Id, not on the
            // code, so the Id and the entry's position in the list must stay aligned.
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = AV35SDT_RESPONSABLE.gxTpr_Resusecod;
            AV17ChosenItem.gxTpr_Value = AV35SDT_RESPONSABLE.gxTpr_Resusenomcom;
            AV17ChosenItem.gxTpr_Selected = false;
            AV14ChosenDataResponsable.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1) ;
            AV53GXV2 = (int)(AV53GXV2+1);
         }
      }

      /// <summary>
      /// Same construction as the responsible list, using prc_get_responsablesdesarrollo and
      /// filling AV15ChosenDataResponsableD. Its Ids also restart at 1, so they are meaningful only
      /// against this list.
      /// </summary>
      protected void S122( )
      {
         /* 'CHOSENRESPONSABLED' Routine */
         AV24Id = 1 ;
         AV55GXV4 = 1;
         GXt_objcol_SdtSDT_RESPONSABLE3 = AV54GXV3;
         new prc_get_responsablesdesarrollo(context ).execute( out  GXt_objcol_SdtSDT_RESPONSABLE3) ;
         AV54GXV3 = GXt_objcol_SdtSDT_RESPONSABLE3;
         while ( AV55GXV4 <= AV54GXV3.Count )
         {
            AV35SDT_RESPONSABLE = ((SdtSDT_RESPONSABLE)AV54GXV3.Item(AV55GXV4));
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = AV35SDT_RESPONSABLE.gxTpr_Resusecod;
            AV17ChosenItem.gxTpr_Value = AV35SDT_RESPONSABLE.gxTpr_Resusenomcom;
            AV17ChosenItem.gxTpr_Selected = false;
            // Appends without clearing, like the other Chosen builders.
            AV15ChosenDataResponsableD.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1) ;
            AV55GXV4 = (int)(AV55GXV4+1);
         }
      }

      /// <summary>
      /// Builds the priority options from the values of the priority domain. For each value, Idv is
      /// the number formatted with width 1 and no decimals and then trimmed, and Value is the
      /// domain description. For example, domain value 2 gives Idv "2", and S192 turns it back into
      /// the number 2.
      /// </summary>
      protected void S152( )
      {
         /* 'CHOSENPRIORIDAD' Routine */
         AV24Id = 1 ;
         AV57GXV6 = 1;
         AV56GXV5 = gxdomaincactprio.getValues();
         while ( AV57GXV6 <= AV56GXV5.Count )
         {
            // Priority values are read as numbers (GetNumeric), unlike the other domains, which
            // are read as strings.
            AV10CActPrio = AV56GXV5.GetNumeric(AV57GXV6);
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = StringUtil.Trim( StringUtil.Str( (decimal)(AV10CActPrio), 1, 0));
            AV17ChosenItem.gxTpr_Value = (String)(gxdomaincactprio.getDescription(context,AV10CActPrio));
            AV17ChosenItem.gxTpr_Selected = false;
            AV13ChosenDataPrioridad.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1) ;
            AV57GXV6 = (int)(AV57GXV6+1);
         }
      }

      /// <summary>
      /// Builds the project-type options from the tipo_proyecto domain. Idv holds the raw domain
      /// value and Value its description.
      /// </summary>
      protected void S162( )
      {
         /* 'CHOSENTIPO' Routine */
         AV24Id = 1 ;
         AV59GXV8 = 1;
         AV58GXV7 = gxdomaintipo_proyecto.getValues();
         while ( AV59GXV8 <= AV58GXV7.Count )
         {
            AV37Tipo_Proyecto = (string)(AV58GXV7.Item(AV59GXV8));
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = AV37Tipo_Proyecto;
            AV17ChosenItem.gxTpr_Value = (String)(gxdomaintipo_proyecto.getDescription(context,AV37Tipo_Proyecto));
            AV17ChosenItem.gxTpr_Selected = false;
            AV16ChosenDataTipo.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1) ;
            AV59GXV8 = (int)(AV59GXV8+1);
         }
      }

      /// <summary>
      /// Builds the state options from the estadoproyecto domain into AV12ChosenDataEstados, with
      /// Ids numbered 1 upward in domain order.
      /// </summary>
      protected void S142( )
      {
         /* 'CHOSENESTADO' Routine */
         AV24Id = 1 ;
         AV61GXV10 = 1;
         AV60GXV9 = gxdomainestadoproyecto.getValues();
         while ( AV61GXV10 <= AV60GXV9.Count )
         {
            AV21EstadoProyecto = (string)(AV60GXV9.Item(AV61GXV10));
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = AV21EstadoProyecto;
            AV17ChosenItem.gxTpr_Value = (String)(gxdomainestadoproyecto.getDescription(context,AV21EstadoProyecto));
            AV17ChosenItem.gxTpr_Selected = false;
            AV12ChosenDataEstados.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1) ;
            AV61GXV10 = (int)(AV61GXV10+1);
         }
      }

      /// <summary>
      /// Builds the options for the "División Solicitante" control from the tipoareagraf domain.
      /// Its selections later become AV32ProyTipoAreaGraf.
      /// </summary>
      protected void S132( )
      {
         /* 'CHOSENTIPOAREAGRAF' Routine */
         AV24Id = 1 ;
         AV63GXV12 = 1;
         AV62GXV11 = gxdomaintipoareagraf.getValues();
         while ( AV63GXV12 <= AV62GXV11.Count )
         {
            AV38TipoAreaGraf = (string)(AV62GXV11.Item(AV63GXV12));
            AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
            AV17ChosenItem.gxTpr_Id = (short)(AV24Id);
            AV17ChosenItem.gxTpr_Idv = AV38TipoAreaGraf;
            AV17ChosenItem.gxTpr_Value = (String)(gxdomaintipoareagraf.getDescription(context,AV38TipoAreaGraf));
            AV17ChosenItem.gxTpr_Selected = false;
            AV11ChosenDataDivision.Add(AV17ChosenItem, 0);
            AV24Id = (long)(AV24Id+1) ;
            AV63GXV12 = (int)(AV63GXV12+1);
         }
      }

      /// <summary>
      /// Turns the current selections of the six chosen controls into filter collections. For each
      /// control, the target collection is cleared. If the control's attribute is non-empty, it is
      /// parsed as JSON, and each selected value is read as a number and compared with the Id of
      /// every option in that control's list. Each match adds the option's Idv. For example, a
      /// selection value "2" matches the option with Id 2, and that option's code is added. An
      /// empty attribute leaves the collection empty.
      /// </summary>
      protected void S192( )
      {
         /* User Subroutine */
         AV30ProyResponsable.Clear();
         if ( StringUtil.StrCmp(Chosenresponsable_Attribute, "") != 0 )
         {
            AV18ChosenResult.FromJSonString(Chosenresponsable_Attribute, null);
            AV64GXV13 = 1;
            while ( AV64GXV13 <= AV18ChosenResult.gxTpr_Chosenresult.Count )
            {
               AV19ChosenResultItem = ((SdtSdtChosenResultItem)AV18ChosenResult.gxTpr_Chosenresult.Item(AV64GXV13));
               AV65GXV14 = 1;
               while ( AV65GXV14 <= AV14ChosenDataResponsable.Count )
               {
                  AV17ChosenItem = ((SdtSdtChosen_SdtChosenItem)AV14ChosenDataResponsable.Item(AV65GXV14));
                  // Ids are converted to decimal because NumberUtil.Val returns a numeric value
                  // from the selection string. If a selection value appears twice in the JSON, the
                  // matching Idv is added twice.
                  if ( Convert.ToDecimal(AV17ChosenItem.gxTpr_Id) == NumberUtil.Val( AV19ChosenResultItem.gxTpr_Value, ".") )
                  {
                     AV30ProyResponsable.Add(AV17ChosenItem.gxTpr_Idv, 0);
                  }
                  AV65GXV14 = (int)(AV65GXV14+1);
               }
               AV64GXV13 = (int)(AV64GXV13+1);
            }
         }
         // The development-responsible filter also clears the derived list of project ids, so an
         // empty selection leaves no ids from a previous request.
         AV33RProyUsu.Clear();
         AV20CProyId.Clear();
         if ( StringUtil.StrCmp(Chosenresponsabled_Attribute, "") != 0 )
         {
            AV18ChosenResult.FromJSonString(Chosenresponsabled_Attribute, null);
            AV66GXV15 = 1;
            while ( AV66GXV15 <= AV18ChosenResult.gxTpr_Chosenresult.Count )
            {
               AV19ChosenResultItem = ((SdtSdtChosenResultItem)AV18ChosenResult.gxTpr_Chosenresult.Item(AV66GXV15));
               AV67GXV16 = 1;
               while ( AV67GXV16 <= AV15ChosenDataResponsableD.Count )
               {
                  AV17ChosenItem = ((SdtSdtChosen_SdtChosenItem)AV15ChosenDataResponsableD.Item(AV67GXV16));
                  if ( Convert.ToDecimal(AV17ChosenItem.gxTpr_Id) == NumberUtil.Val( AV19ChosenResultItem.gxTpr_Value, ".") )
                  {
                     AV33RProyUsu.Add(AV17ChosenItem.gxTpr_Idv, 0);
                  }
                  AV67GXV16 = (int)(AV67GXV16+1);
               }
               AV66GXV15 = (int)(AV66GXV15+1);
            }
            // prc_get_proyid_list is called only when at least one selected user matched an
            // option. Otherwise AV20CProyId stays empty.
            if ( AV33RProyUsu.Count > 0 )
            {
               GXt_objcol_svchar4 = AV20CProyId;
               // The project-id list is derived from the matched user codes and copied back
               // through the temporary variable, as with the other out-parameter calls.
               new prc_get_proyid_list(context ).execute(  AV33RProyUsu, out  GXt_objcol_svchar4) ;
               AV20CProyId = GXt_objcol_svchar4;
            }
         }
         // Priority selections are stored as numbers: Idv, which was built as a trimmed digit
         // string, is parsed back with NumberUtil.Val.
         AV29ProyPrioridad.Clear();
         if ( StringUtil.StrCmp(Chosenprioridad_Attribute, "") != 0 )
         {
            AV18ChosenResult.FromJSonString(Chosenprioridad_Attribute, null);
            AV68GXV17 = 1;
            while ( AV68GXV17 <= AV18ChosenResult.gxTpr_Chosenresult.Count )
            {
               AV19ChosenResultItem = ((SdtSdtChosenResultItem)AV18ChosenResult.gxTpr_Chosenresult.Item(AV68GXV17));
               AV69GXV18 = 1;
               while ( AV69GXV18 <= AV13ChosenDataPrioridad.Count )
               {
                  AV17ChosenItem = ((SdtSdtChosen_SdtChosenItem)AV13ChosenDataPrioridad.Item(AV69GXV18));
                  if ( Convert.ToDecimal(AV17ChosenItem.gxTpr_Id) == NumberUtil.Val( AV19ChosenResultItem.gxTpr_Value, ".") )
                  {
                     AV29ProyPrioridad.Add(NumberUtil.Val( AV17ChosenItem.gxTpr_Idv, "."), 0);
                  }
                  AV69GXV18 = (int)(AV69GXV18+1);
               }
               AV68GXV17 = (int)(AV68GXV17+1);
            }
         }
         AV31ProyTipo.Clear();
         if ( StringUtil.StrCmp(Chosentipo_Attribute, "") != 0 )
         {
            AV18ChosenResult.FromJSonString(Chosentipo_Attribute, null);
            AV70GXV19 = 1;
            while ( AV70GXV19 <= AV18ChosenResult.gxTpr_Chosenresult.Count )
            {
               AV19ChosenResultItem = ((SdtSdtChosenResultItem)AV18ChosenResult.gxTpr_Chosenresult.Item(AV70GXV19));
               AV71GXV20 = 1;
               while ( AV71GXV20 <= AV16ChosenDataTipo.Count )
               {
                  AV17ChosenItem = ((SdtSdtChosen_SdtChosenItem)AV16ChosenDataTipo.Item(AV71GXV20));
                  if ( Convert.ToDecimal(AV17ChosenItem.gxTpr_Id) == NumberUtil.Val( AV19ChosenResultItem.gxTpr_Value, ".") )
                  {
                     AV31ProyTipo.Add(AV17ChosenItem.gxTpr_Idv, 0);
                  }
                  AV71GXV20 = (int)(AV71GXV20+1);
               }
               AV70GXV19 = (int)(AV70GXV19+1);
            }
         }
         AV32ProyTipoAreaGraf.Clear();
         // The division control's selections are matched against the AV11ChosenDataDivision
         // options, so they fill AV32ProyTipoAreaGraf.
         if ( StringUtil.StrCmp(Chosendivision_Attribute, "") != 0 )
         {
            AV18ChosenResult.FromJSonString(Chosendivision_Attribute, null);
            AV72GXV21 = 1;
            while ( AV72GXV21 <= AV18ChosenResult.gxTpr_Chosenresult.Count )
            {
               AV19ChosenResultItem = ((SdtSdtChosenResultItem)AV18ChosenResult.gxTpr_Chosenresult.Item(AV72GXV21));
               AV73GXV22 = 1;
               while ( AV73GXV22 <= AV11ChosenDataDivision.Count )
               {
                  AV17ChosenItem = ((SdtSdtChosen_SdtChosenItem)AV11ChosenDataDivision.Item(AV73GXV22));
                  if ( Convert.ToDecimal(AV17ChosenItem.gxTpr_Id) == NumberUtil.Val( AV19ChosenResultItem.gxTpr_Value, ".") )
                  {
                     AV32ProyTipoAreaGraf.Add(AV17ChosenItem.gxTpr_Idv, 0);
                  }
                  AV73GXV22 = (int)(AV73GXV22+1);
               }
               AV72GXV21 = (int)(AV72GXV21+1);
            }
         }
         // The state filter is rebuilt last. The same AV18ChosenResult object is reused for each
         // control's JSON.
         AV27ProyEstado.Clear();
         if ( StringUtil.StrCmp(Chosenestado_Attribute, "") != 0 )
         {
            AV18ChosenResult.FromJSonString(Chosenestado_Attribute, null);
            AV74GXV23 = 1;
            while ( AV74GXV23 <= AV18ChosenResult.gxTpr_Chosenresult.Count )
            {
               AV19ChosenResultItem = ((SdtSdtChosenResultItem)AV18ChosenResult.gxTpr_Chosenresult.Item(AV74GXV23));
               AV75GXV24 = 1;
               while ( AV75GXV24 <= AV12ChosenDataEstados.Count )
               {
                  AV17ChosenItem = ((SdtSdtChosen_SdtChosenItem)AV12ChosenDataEstados.Item(AV75GXV24));
                  if ( Convert.ToDecimal(AV17ChosenItem.gxTpr_Id) == NumberUtil.Val( AV19ChosenResultItem.gxTpr_Value, ".") )
                  {
                     AV27ProyEstado.Add(AV17ChosenItem.gxTpr_Idv, 0);
                  }
                  AV75GXV24 = (int)(AV75GXV24+1);
               }
               AV74GXV23 = (int)(AV74GXV23+1);
            }
         }
      }

      /// <summary>
      /// Per-row grid load step: emits the current row, then advances the record counter that the
      /// grid uses to track its position.
      /// </summary>
      private void E221N2( )
      {
         sendrow_1202( ) ;
         GRID_nCurrentRecord = (long)(GRID_nCurrentRecord+1) ;
         // In full Ajax mode the row is also pushed through DoAjaxLoad, except while grid 120 is
         // being refreshed.
         if ( isFullAjaxMode( ) && ! bGXsfl_120_Refreshing )
         {
            DoAjaxLoad(120, GridRow);
         }
      }

      /// <summary>
      /// Writes the pager bar as a one-row table: first and previous buttons, the paging text
      /// label, then next and last buttons. When wbgen is false, no HTML is written and only the
      /// closing routine runs, which receives the same flag.
      /// </summary>
      protected void wb_table9_149_1N2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable9_Internalname, tblTable9_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 152,'',false,'',0)\"";
            ClassString = "Botton_Paginado" ;
            StyleString = "" ;
            // Each pager button first calls gx.evt.setGridEvt for grid 120, so the server event,
            // here 'PAGE PRIMERA', runs in the context of that grid.
            GxWebStd.gx_button_ctrl( context, bttPageprimera_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(120), 3, 0)+",null);", "<<", bttPageprimera_Jsonclick, 5, "<<", "", StyleString, ClassString, 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'PAGE PRIMERA\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 154,'',false,'',0)\"";
            ClassString = "Botton_Paginado" ;
            StyleString = "" ;
            // Raises 'PAGE ANTERIOR', which is handled by E161N2.
            GxWebStd.gx_button_ctrl( context, bttPageanterior_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(120), 3, 0)+",null);", "<", bttPageanterior_Jsonclick, 5, "<", "", StyleString, ClassString, 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'PAGE ANTERIOR\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTextpaginado_Internalname, lblTextpaginado_Caption, "", "", lblTextpaginado_Jsonclick, "'"+""+"'"+",false,"+"''", "", "Text_Paginado", 0, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 158,'',false,'',0)\"";
            ClassString = "Botton_Paginado" ;
            StyleString = "" ;
            // Raises 'PAGE SIGUIENTE', which is handled by E171N2.
            GxWebStd.gx_button_ctrl( context, bttPagesiguiente_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(120), 3, 0)+",null);", ">", bttPagesiguiente_Jsonclick, 5, "Siguiente página", "", StyleString, ClassString, 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'PAGE SIGUIENTE\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 160,'',false,'',0)\"";
            ClassString = "Botton_Paginado" ;
            StyleString = "" ;
            // Raises 'PAGE ULTIMA', which is handled by E181N2.
            GxWebStd.gx_button_ctrl( context, bttPageultima_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(120), 3, 0)+",null);", ">>", bttPageultima_Jsonclick, 5, "Ir a la ultima pagina", "", StyleString, ClassString, 1, 1, "standard", "'"+""+"'"+",false,"+"'"+"E\\'PAGE ULTIMA\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table9_149_1N2e( true) ;
         }
         else
         {
            wb_table9_149_1N2e( false) ;
         }
      }

      /// <summary>
      /// Writes the action bar as clickable text blocks in one table row. Add, edit, delete and
      /// tasks call client-side handlers (e231n1_client through e261n1_client), while responsible
      /// and Excel raise the server events 'RESPONSABLE' and 'GENERAR EXCEL'.
      /// </summary>
      protected void wb_table8_99_1N2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable4_Internalname, tblTable4_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtnadicionar_Internalname, lblBtnadicionar_Caption, "", "", lblBtnadicionar_Jsonclick, "'"+""+"'"+",false,"+"'"+"e231n1_client"+"'", "", "TextBlock", 7, "", 1, 1, 1, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtneditar_Internalname, lblBtneditar_Caption, "", "", lblBtneditar_Jsonclick, "'"+""+"'"+",false,"+"'"+"e241n1_client"+"'", "", "TextBlock", 7, "", 1, 1, 1, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtneliminar_Internalname, lblBtneliminar_Caption, "", "", lblBtneliminar_Jsonclick, "'"+""+"'"+",false,"+"'"+"e251n1_client"+"'", "", "TextBlock", 7, "", 1, 1, 1, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtnresponsable_Internalname, lblBtnresponsable_Caption, "", "", lblBtnresponsable_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'RESPONSABLE\\'."+"'", "", "TextBlock", 5, "", 1, 1, 1, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtnexcel_Internalname, lblBtnexcel_Caption, "", "", lblBtnexcel_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'GENERAR EXCEL\\'."+"'", "", "TextBlock", 5, "", 1, 1, 1, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtntareas_Internalname, lblBtntareas_Caption, "", "", lblBtntareas_Jsonclick, "'"+""+"'"+",false,"+"'"+"e261n1_client"+"'", "", "TextBlock", 7, "", 1, 1, 1, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table8_99_1N2e( true) ;
         }
         else
         {
            wb_table8_99_1N2e( false) ;
         }
      }

      /// <summary>
      /// Writes the division filter: a label row, then the chosen control. Its Data is
      /// AV11ChosenDataDivision, so S132 must have filled that list before this render or the
      /// control shows no options.
      /// </summary>
      protected void wb_table7_87_1N2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable13_Internalname, tblTable13_Internalname, "", "css_Table_act_100", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTextblock4_Internalname, "División Solicitante", "", "", lblTextblock4_Jsonclick, "'"+""+"'"+",false,"+"''", "", "gx-label AttributeLabel control-label Label", 0, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* User Defined Control */
            ucChosendivision.SetProperty("Data", AV11ChosenDataDivision);
            ucChosendivision.SetProperty("Tooltiptext", Chosendivision_Hinttext);
            // The control's internal name must match the one whose attribute S192 reads
            // (Chosendivision_Attribute), or selections made here would not reach the filters.
            ucChosendivision.Render(context, "chosen", Chosendivision_Internalname, "CHOSENDIVISIONContainer");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table7_87_1N2e( true) ;
         }
         else
         {
            wb_table7_87_1N2e( false) ;
         }
      }

      /// <summary>
      /// Writes the state filter the same way. Its option list comes from S142 and must be built
      /// before this render.
      /// </summary>
      protected void wb_table6_79_1N2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable12_Internalname, tblTable12_Internalname, "", "css_Table_act_100", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTextblock3_Internalname, "Estado", "", "", lblTextblock3_Jsonclick, "'"+""+"'"+",false,"+"''", "", "gx-label AttributeLabel control-label Label", 0, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* User Defined Control */
            ucChosenestado.SetProperty("Data", AV12ChosenDataEstados);
            ucChosenestado.SetProperty("Tooltiptext", Chosenestado_Hinttext);
            ucChosenestado.Render(context, "chosen", Chosenestado_Internalname, "CHOSENESTADOContainer");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table6_79_1N2e( true) ;
         }
         else
         {
            wb_table6_79_1N2e( false) ;
         }
      }

      /// <summary>
      /// Writes the type filter the same way. Its option list comes from S162.
      /// </summary>
      protected void wb_table5_71_1N2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable11_Internalname, tblTable11_Internalname, "", "css_Table_act_100", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTextblock2_Internalname, "Tipo", "", "", lblTextblock2_Jsonclick, "'"+""+"'"+",false,"+"''", "", "gx-label AttributeLabel control-label Label", 0, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* User Defined Control */
            ucChosentipo.SetProperty("Data", AV16ChosenDataTipo);
            ucChosentipo.SetProperty("Tooltiptext", Chosentipo_Hinttext);
            ucChosentipo.Render(context, "chosen", Chosentipo_Internalname, "CHOSENTIPOContainer");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table5_71_1N2e( true) ;
         }
         else
         {
            wb_table5_71_1N2e( false) ;
         }
      }
   }
}
