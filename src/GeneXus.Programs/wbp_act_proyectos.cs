/*
 * Renders a searchable, paged list of projects: a text filter, two date ranges, multi-select
 * "chosen" controls, a grid of project rows and a modal holding an embedded web component. WE1N2
 * runs RF1N2 and then writes the page with WB1N0, stopping whenever a redirect is pending. WB1N0
 * writes the filters and starts a chain in which each wb_tableN method writes one table and its
 * ...e partner starts the next. EVT1N2 decodes posted event names, while SubsflControlProps_1202
 * and sendrow_1202 name and emit each grid row from a four-digit row index.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class wbp_act_proyectos : GXDataArea
   {
      /// <summary>
      /// Standalone entry point: builds its own context, loads the data stores and sets the
      /// TemaAdminLTE theme, and IsMain marks it as the page itself.
      /// </summary>
      public wbp_act_proyectos( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Embedded entry point: reuses the caller's context, so no data stores are loaded and no
      /// theme is set here.
      /// </summary>
      public wbp_act_proyectos( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// nGXWrapped is set before STRUP1N0, so start-up already runs with the wrapped flag on.
      /// </summary>
      public override void executeStartEvent( )
      {
         /* The page is written whole on the server (wrapped), with no client script of its own. */
         nGXWrapped = 1;
         STRUP1N0( ) ;
      }

      /// <summary>
      /// Each step is skipped once a redirect is pending, so a redirect raised during RF1N2 means
      /// the page body is never written.
      /// </summary>
      protected void WE1N2( )
      {
         if ( ! GxWebStd.gx_redirect( context) )
         {
            RF1N2( ) ;
            if ( ! GxWebStd.gx_redirect( context) )
            {
               WB1N0( ) ;
            }
         }
      }

      /// <summary>
      /// Writes the message list, the title and all filter inputs, then starts the table chain with
      /// wb_table1_39_1N2(true). wbLoad makes any later call in the same lifetime write nothing.
      /// </summary>
      protected void WB1N0( )
      {
         if ( ! wbLoad )
         {
            GxWebStd.gx_msg_list( context) ;
            GxWebStd.gx_div_start( context, divMaintable_Internalname, 1, "Section");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTxttitulo_Internalname, lblTxttitulo_Caption, "", "", lblTxttitulo_Jsonclick, "'"+""+"'"+",false,"+"''", "", "TextBlock", 1, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            // Opens divTable1, which holds the search box and both date ranges.
            GxWebStd.gx_div_start( context, divTable1_Internalname, 1, "Table");
            context.WriteHtmlText( "<label for=\""+edtavProynom_Internalname+"\">Buscar</label>") ;
            // The placeholder lists what the search text is matched against; conditional_where in
            // the data store applies it to name, description, client, requesting area, requester
            // and project id.
            GxWebStd.gx_single_line_edit( context, edtavProynom_Internalname, AV28ProyNom, 1, edtavProynom_Enabled, "Nombre, descripción, cliente, área, solicitante o ID");
            GxWebStd.gx_div_start( context, divTable17_Internalname, 1, "Table");
            context.WriteHtmlText( "<label>Fecha de Solicitud</label>") ;
            // Each date range is a pair of inputs sharing the 99/99/9999 picture; in the data
            // store a side left at DateTime.MinValue adds no condition, so that side stays open.
            GxWebStd.gx_single_line_edit( context, edtavDesde_proyfchsol_Internalname, context.localUtil.Format(AV5desde_ProyFchSol, "99/99/9999"), 1, edtavDesde_proyfchsol_Enabled, "");
            GxWebStd.gx_single_line_edit( context, edtavHasta_proyfchsol_Internalname, context.localUtil.Format(AV23hasta_ProyFchSol, "99/99/9999"), 1, edtavHasta_proyfchsol_Enabled, "");
            GxWebStd.gx_div_end( context) ;
            GxWebStd.gx_div_start( context, divTable16_Internalname, 1, "Table");
            context.WriteHtmlText( "<label>Fecha Fin</label>") ;
            GxWebStd.gx_single_line_edit( context, edtavDesde_proyfchfin_Internalname, context.localUtil.Format(AV42desde_ProyFchFin, "99/99/9999"), 1, edtavDesde_proyfchfin_Enabled, "");
            GxWebStd.gx_single_line_edit( context, edtavHasta_proyfchfin_Internalname, context.localUtil.Format(AV43hasta_ProyFchFin, "99/99/9999"), 1, edtavHasta_proyfchfin_Enabled, "");
            GxWebStd.gx_div_end( context) ;
            wb_table1_39_1N2( true) ;
         }
         // Set only after the whole chain, grid included, has been written.
         wbLoad = true;
      }

      /// <summary>
      /// Pattern shared by every wb_tableN: with wbgen true it writes its table and calls its ...e
      /// partner with true, which starts the next table; with false only the partner is called, it
      /// does nothing, and the chain stops.
      /// </summary>
      protected void wb_table1_39_1N2( bool wbgen )
      {
         if ( wbgen )
         {
            // sStyleString is a shared field that each table writer clears before use; the grid
            // table in wb_table8_99_1N2e is started with whatever value it last held.
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable5_Internalname, tblTable5_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            // This cell's Buscar text block carries the client event "E'BUSCAR'.", which EVT1N2
            // reduces to 'BUSCAR' and routes to E141N2.
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtnbuscar_Internalname, lblBtnbuscar_Caption, "", "", lblBtnbuscar_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'BUSCAR\\'."+"'", "", "TextBlock", 5, "", 1, 1, 1, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table1_39_1N2e( true) ;
         }
         else
         {
            wb_table1_39_1N2e( false) ;
         }
      }

      protected void wb_table1_39_1N2e( bool wbgen )
      {
         if ( wbgen )
         {
            wb_table2_47_1N2( true) ;
         }
      }

      protected void wb_table2_47_1N2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            // Like the next two tables, this one stacks a label row above a row holding a chosen
            // control.
            GxWebStd.gx_table_start( context, tblTable14_Internalname, tblTable14_Internalname, "", "css_Table_act_100", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTextblock7_Internalname, "Responsable", "", "", lblTextblock7_Jsonclick, "'"+""+"'"+",false,"+"''", "", "gx-label AttributeLabel control-label Label", 0, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* User Defined Control */
            ucChosenresponsable.SetProperty("Data", AV14ChosenDataResponsable);
            // The Data property receives the option collection AV14ChosenDataResponsable, one of
            // the collections gxgrGrid_refresh takes as arguments.
            ucChosenresponsable.SetProperty("Tooltiptext", Chosenresponsable_Hinttext);
            // The last argument names the container the control renders into, one per control:
            // CHOSENRESPONSABLEContainer here.
            ucChosenresponsable.Render(context, "chosen", Chosenresponsable_Internalname, "CHOSENRESPONSABLEContainer");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table2_47_1N2e( true) ;
         }
         else
         {
            wb_table2_47_1N2e( false) ;
         }
      }

      protected void wb_table2_47_1N2e( bool wbgen )
      {
         if ( wbgen )
         {
            wb_table3_55_1N2( true) ;
         }
      }

      protected void wb_table3_55_1N2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable15_Internalname, tblTable15_Internalname, "", "css_Table_act_100", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTextblock6_Internalname, "Responsable del Desarrollo", "", "", lblTextblock6_Jsonclick, "'"+""+"'"+",false,"+"''", "", "gx-label AttributeLabel control-label Label", 0, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* User Defined Control */
            ucChosenresponsabled.SetProperty("Data", AV15ChosenDataResponsableD);
            // Same setup for the development responsables, fed from AV15ChosenDataResponsableD.
            ucChosenresponsabled.SetProperty("Tooltiptext", Chosenresponsabled_Hinttext);
            ucChosenresponsabled.Render(context, "chosen", Chosenresponsabled_Internalname, "CHOSENRESPONSABLEDContainer");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table3_55_1N2e( true) ;
         }
         else
         {
            wb_table3_55_1N2e( false) ;
         }
      }

      protected void wb_table3_55_1N2e( bool wbgen )
      {
         if ( wbgen )
         {
            wb_table4_63_1N2( true) ;
         }
      }

      protected void wb_table4_63_1N2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable6_Internalname, tblTable6_Internalname, "", "css_Table_act_100", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTextblock1_Internalname, "Prioridad", "", "", lblTextblock1_Jsonclick, "'"+""+"'"+",false,"+"''", "", "gx-label AttributeLabel control-label Label", 0, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* User Defined Control */
            ucChosenprioridad.SetProperty("Data", AV13ChosenDataPrioridad);
            // Same setup for priority, fed from AV13ChosenDataPrioridad.
            ucChosenprioridad.SetProperty("Tooltiptext", Chosenprioridad_Hinttext);
            ucChosenprioridad.Render(context, "chosen", Chosenprioridad_Internalname, "CHOSENPRIORIDADContainer");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table4_63_1N2e( true) ;
         }
         else
         {
            wb_table4_63_1N2e( false) ;
         }
      }

      protected void wb_table4_63_1N2e( bool wbgen )
      {
         if ( wbgen )
         {
            wb_table5_71_1N2( true) ;
         }
      }

      protected void wb_table5_71_1N2e( bool wbgen )
      {
         if ( wbgen )
         {
            wb_table6_79_1N2( true) ;
         }
      }

      protected void wb_table6_79_1N2e( bool wbgen )
      {
         if ( wbgen )
         {
            wb_table7_87_1N2( true) ;
         }
      }

      protected void wb_table7_87_1N2e( bool wbgen )
      {
         if ( wbgen )
         {
            GxWebStd.gx_div_end( context) ;
            GxWebStd.gx_div_start( context, divTable2_Internalname, 1, "Table");
            wb_table8_99_1N2( true) ;
         }
      }

      protected void wb_table8_99_1N2e( bool wbgen )
      {
         if ( wbgen )
         {
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTextblockpaginado_Internalname, lblTextblockpaginado_Caption, "", "", lblTextblockpaginado_Jsonclick, "'"+""+"'"+",false,"+"''", "", "Text_Paginado", 0, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            GxWebStd.gx_div_start( context, divTable10_Internalname, 1, "Table");
            /*  Grid Control  */
            if ( wbEnd == 120 )
            {
               wbEnd = 0;
               // Rows sent so far: sendrow_1202 advances the index after each row, so an index of
               // 11 means 10 rows.
               nRC_GXsfl_120 = (int)(nGXsfl_120_idx-1);
               GxWebStd.gx_table_start( context, subGrid_Internalname, subGrid_Internalname, "", subGrid_Class, 0, "", "", 1, 2, sStyleString, "", "", 0);
               // The header row is fixed text; the GridContainer rows rendered next carry the
               // columns set up in sendrow_1202.
               context.WriteHtmlText( "<tr><th></th><th>Proyecto</th><th>Avance</th><th>Prioridad</th><th>Tipo</th><th>Estado</th><th>Fecha Fin</th><th>Horas</th><th>Personas</th><th>Responsable</th><th>Responsables del Desarrollo</th></tr>") ;
               GridContainer.Render( context, subGrid_Internalname) ;
               context.WriteHtmlText( "</table>") ;
            }
            // The current and total page counters are written as whole numbers (LTrimStr with 8
            // digits and 0 decimals).
            GxWebStd.gx_single_line_edit( context, edtavPageactual_Internalname, StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0), edtavPageactual_Visible, edtavPageactual_Enabled, "");
            GxWebStd.gx_single_line_edit( context, edtavTotalpage_Internalname, StringUtil.LTrimStr( (decimal)(AV39TotalPage), 8, 0), edtavTotalpage_Visible, edtavTotalpage_Enabled, "");
            wb_table9_149_1N2( true) ;
         }
      }

      protected void wb_table9_149_1N2e( bool wbgen )
      {
         if ( wbgen )
         {
            GxWebStd.gx_div_end( context) ;
            GxWebStd.gx_div_end( context) ;
            // The modal div wraps a script text block, the embedded web component and a second
            // text block.
            GxWebStd.gx_div_start( context, divMymodal_Internalname, 1, "modal");
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblHtml_script_Internalname, lblHtml_script_Caption, "", "", lblHtml_script_Jsonclick, "'"+""+"'"+",false,"+"''", "", "TextBlock", 1, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            /* WebComponent */
            context.WriteHtmlText( "<div") ;
            GxWebStd.ClassAttribute( context, "gxwebcomponent");
            context.WriteHtmlText( " id=\""+"gxHTMLWrpW0173"+""+"\""+"") ;
            context.WriteHtmlText( ">") ;
            // The component draws only when a component name is set; otherwise the wrapper div
            // with the fixed id is written empty.
            if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
            {
               WebComp_Wc.componentdraw();
            }
            context.WriteHtmlText( "</div>") ;
            GxWebStd.gx_div_end( context) ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblText_html_Internalname, lblText_html_Caption, "", "", lblText_html_Jsonclick, "'"+""+"'"+",false,"+"''", "", "TextBlock", 1, "", 1, 1, 0, "HLP_wbp_act_proyectos.htm");
            // AV47F_ProyFchSol is written as an input here, and the data store always uses it as
            // the lower bound on ProyFchSol, whatever the other filters are.
            GxWebStd.gx_single_line_edit( context, edtavF_proyfchsol_Internalname, context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"), edtavF_proyfchsol_Visible, edtavF_proyfchsol_Enabled, "");
            GxWebStd.gx_div_end( context) ;
         }
      }

      /// <summary>
      /// Routes a posted event name. For a button, "E'BUSCAR'." loses its leading E and trailing
      /// dot to give 'BUSCAR'. For a grid cell, "EPROYRESPHTML.CLICK.0003" ends in a digit, so its
      /// last four characters become the row index and the rest must equal "PROYRESPHTML.CLICK.".
      /// </summary>
      protected void EVT1N2( )
      {
         // Events are read only from POST requests; any other method falls through with nothing
         // handled.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // Skips event handling when a redirect is pending, nUserReturn is 1, or an error was
            // flagged.
            if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) && ! wbErr )
            {
               /* Read Web Panel buttons. */
               sEvt = cgiGet( "_EventName");
               // An empty _EventName means no event was posted.
               if ( StringUtil.Len( sEvt) > 0 )
               {
                  // The first character is the event type, and only "E" is handled below.
                  sEvtType = StringUtil.Left( sEvt, 1);
                  sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
                  if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                  {
                     sEvtType = StringUtil.Right( sEvt, 1);
                     if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                     {
                        sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                        if ( StringUtil.StrCmp(sEvt, "'GENERAR EXCEL'") == 0 )
                        {
                           // Every branch sets wbHandled to 1 before calling its handler,
                           // recording that the posted event was matched.
                           context.wbHandled = 1;
                           /* Execute user event: E131N2 */
                           E131N2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'RESPONSABLE'") == 0 )
                        {
                           context.wbHandled = 1;
                           /* Execute user event: E121N2 */
                           E121N2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'BUSCAR'") == 0 )
                        {
                           context.wbHandled = 1;
                           /* Execute user event: E141N2 */
                           E141N2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'PAGE PRIMERA'") == 0 )
                        {
                           context.wbHandled = 1;
                           /* Execute user event: E151N2 */
                           E151N2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'PAGE ANTERIOR'") == 0 )
                        {
                           context.wbHandled = 1;
                           /* Execute user event: E161N2 */
                           E161N2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'PAGE SIGUIENTE'") == 0 )
                        {
                           context.wbHandled = 1;
                           /* Execute user event: E171N2 */
                           E171N2 ();
                        }
                        else if ( StringUtil.StrCmp(sEvt, "'PAGE ULTIMA'") == 0 )
                        {
                           context.wbHandled = 1;
                           /* Execute user event: E181N2 */
                           E181N2 ();
                        }
                     }
                     else
                     {
                        sEvtType = StringUtil.Right( sEvt, 4);
                        sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-4));
                        // A trailing part other than the grid-click name is ignored.
                        if ( StringUtil.StrCmp(sEvt, "PROYRESPHTML.CLICK.") == 0 )
                        {
                           // "0003" is parsed to 3 and padded back to "0003", so the row's control
                           // names can be rebuilt before its values are read.
                           nGXsfl_120_idx = (int)(NumberUtil.Val( sEvtType, "."));
                           sGXsfl_120_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_120_idx), 4, 0), 4, "0");
                           SubsflControlProps_1202( ) ;
                           // With the names rebuilt, cgiGet reads the clicked row's posted
                           // PROYID_0003 and PROYNOM_0003 values, giving E201N2 that row's
                           // project.
                           A16ProyId = cgiGet( edtProyId_Internalname);
                           A20ProyNom = cgiGet( edtProyNom_Internalname);
                           // Marks the project name as present rather than null.
                           n20ProyNom = false;
                           context.wbHandled = 1;
                           /* Execute user event: E201N2 */
                           E201N2 ();
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Every grid control name is its column prefix plus the four-digit row index, e.g. row 7
      /// gives PROYID_0007 and PROYRESPHTML_0007; all row name-building goes through here.
      /// </summary>
      protected void SubsflControlProps_1202( )
      {
         edtProyId_Internalname = "PROYID_"+sGXsfl_120_idx;
         edtProyNom_Internalname = "PROYNOM_"+sGXsfl_120_idx;
         edtProyNomHTML_Internalname = "PROYNOMHTML_"+sGXsfl_120_idx;
         edtProyAvancHTML_Internalname = "PROYAVANCHTML_"+sGXsfl_120_idx;
         cmbProyPrioridad_Internalname = "PROYPRIORIDAD_"+sGXsfl_120_idx;
         cmbProyTipo_Internalname = "PROYTIPO_"+sGXsfl_120_idx;
         edtProyEstadoHTML_Internalname = "PROYESTADOHTML_"+sGXsfl_120_idx;
         cmbProyEstado_Internalname = "PROYESTADO_"+sGXsfl_120_idx;
         cmbProyEstReg_Internalname = "PROYESTREG_"+sGXsfl_120_idx;
         cmbProyTipoAreaGraf_Internalname = "PROYTIPOAREAGRAF_"+sGXsfl_120_idx;
         edtProyFchFinRep_Internalname = "PROYFCHFINREP_"+sGXsfl_120_idx;
         edtProyHorTot_Internalname = "PROYHORTOT_"+sGXsfl_120_idx;
         edtProyPerTot_Internalname = "PROYPERTOT_"+sGXsfl_120_idx;
         edtProyResponsableHTML_Internalname = "PROYRESPONSABLEHTML_"+sGXsfl_120_idx;
         edtProyRespHTML_Internalname = "PROYRESPHTML_"+sGXsfl_120_idx;
      }

      /// <summary>
      /// Emits one grid row from the current A… field values and advances the row index, so a
      /// caller must load a row's fields before each call.
      /// </summary>
      protected void sendrow_1202( )
      {
         // Rebuilds the names first, so the row uses the index current on entry.
         SubsflControlProps_1202( ) ;
         GridRow = new GXWebRow();
         // ProyId and ProyNom go out with the row, so a click on its responsables cell can post
         // them back to EVT1N2.
         GridRow.AddColumnProperties("edit", 0, isAjaxCallMode( ), new Object[] {edtProyId_Internalname, A16ProyId, ""});
         GridRow.AddColumnProperties("edit", 0, isAjaxCallMode( ), new Object[] {edtProyNom_Internalname, A20ProyNom, ""});
         GridRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtProyNomHTML_Internalname, A475ProyNomHTML, A475ProyNomHTML});
         GridRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtProyAvancHTML_Internalname, A456ProyAvancHTML, A456ProyAvancHTML});
         // The combo value is the priority number as trimmed text (2 becomes "2"), while its shown
         // text is the HTML-encoded description from gxdomaincactprio.
         GridRow.AddColumnProperties("combobox", 1, isAjaxCallMode( ), new Object[] {cmbProyPrioridad_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(A24ProyPrioridad), 4, 0)), System.Net.WebUtility.HtmlEncode( gxdomaincactprio.getDescription(context,A24ProyPrioridad))});
         GridRow.AddColumnProperties("combobox", 1, isAjaxCallMode( ), new Object[] {cmbProyTipo_Internalname, A26ProyTipo, System.Net.WebUtility.HtmlEncode( gxdomaintipo_proyecto.getDescription(context,A26ProyTipo))});
         GridRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtProyEstadoHTML_Internalname, A464ProyEstadoHTML, A464ProyEstadoHTML});
         // Estado, EstReg and TipoAreaGraf travel with the row with an empty display value.
         GridRow.AddColumnProperties("combobox", 0, isAjaxCallMode( ), new Object[] {cmbProyEstado_Internalname, A25ProyEstado, ""});
         GridRow.AddColumnProperties("combobox", 0, isAjaxCallMode( ), new Object[] {cmbProyEstReg_Internalname, A21ProyEstReg, ""});
         GridRow.AddColumnProperties("combobox", 0, isAjaxCallMode( ), new Object[] {cmbProyTipoAreaGraf_Internalname, A27ProyTipoAreaGraf, ""});
         GridRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtProyFchFinRep_Internalname, context.localUtil.Format(A469ProyFchFinRep, "99/99/9999"), context.localUtil.Format(A469ProyFchFinRep, "99/99/9999")});
         // Hours use the ZZZZZZZZZZZZZZZ9.9 picture, with one decimal place, and the people count
         // uses ZZZ9, four digits.
         GridRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtProyHorTot_Internalname, context.localUtil.Format( A473ProyHorTot, "ZZZZZZZZZZZZZZZ9.9"), context.localUtil.Format( A473ProyHorTot, "ZZZZZZZZZZZZZZZ9.9")});
         GridRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtProyPerTot_Internalname, context.localUtil.Format( (decimal)(A484ProyPerTot), "ZZZ9"), context.localUtil.Format( (decimal)(A484ProyPerTot), "ZZZ9")});
         GridRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtProyResponsableHTML_Internalname, A487ProyResponsableHTML, A487ProyResponsableHTML});
         // The extra element is the cell's click event, "EPROYRESPHTML.CLICK." plus the row index,
         // the exact shape EVT1N2 parses back.
         GridRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {edtProyRespHTML_Internalname, A485ProyRespHTML, A485ProyRespHTML, "EPROYRESPHTML.CLICK."+sGXsfl_120_idx});
         send_integrity_lvl_hashes1N2( ) ;
         GridContainer.AddRow(GridRow);
         // After the row is added, the index moves on and the names are rebuilt, so the index ends
         // one past the last row sent.
         nGXsfl_120_idx = (int)(nGXsfl_120_idx+1);
         sGXsfl_120_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_120_idx), 4, 0), 4, "0");
         SubsflControlProps_1202( ) ;
      }

      /// <summary>
      /// Resets formulas and the current record, reruns RF1N2, then sends the footer integrity
      /// hashes.
      /// </summary>
      protected void gxgrGrid_refresh( int subGrid_Rows ,
                                       string AV28ProyNom ,
                                       DateTime AV5desde_ProyFchSol ,
                                       DateTime AV23hasta_ProyFchSol ,
                                       DateTime AV42desde_ProyFchFin ,
                                       DateTime AV43hasta_ProyFchFin ,
                                       DateTime AV47F_ProyFchSol ,
                                       int AV25PageActual ,
                                       GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV14ChosenDataResponsable ,
                                       GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV15ChosenDataResponsableD ,
                                       GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV13ChosenDataPrioridad ,
                                       GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV16ChosenDataTipo ,
                                       GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV11ChosenDataDivision ,
                                       GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV12ChosenDataEstados )
      {
         initialize_formulas( ) ;
         // Zeroing GRID_nCurrentRecord makes the rerun count records from the start again.
         GRID_nCurrentRecord = 0;
         RF1N2( ) ;
         send_integrity_footer_hashes( ) ;
         /* End function gxgrGrid_refresh */
      }

      protected void dynload_actions( )
      {
         /* End function dynload_actions */
      }

      /// <summary>
      /// Sets the program name and description and clears context.Gx_err, so an error from an
      /// earlier step does not carry over.
      /// </summary>
      protected void initialize_formulas( )
      {
         /* GeneXus formulas. */
         AV51Pgmname = "wbp_act_proyectos";
         AV50Pgmdesc = "Proyectos (Lista)";
         context.Gx_err = 0;
      }

      /// <summary>
      /// Only Ajax requests run dynload_actions and before_start_formulas here; a full page request
      /// does nothing.
      /// </summary>
      protected void clear_multi_value_controls( )
      {
         if ( context.isAjaxRequest( ) )
         {
            dynload_actions( ) ;
            before_start_formulas( ) ;
         }
      }

      protected void fix_multi_value_controls( )
      {
         /* The grid's combos show their domain's description (sendrow_1202). */
      }

      protected void define_styles( )
      {
         // Inline styles: collapsed bordered tables, round badges for css_act_miembro, and plain
         // content for the icon classes, so search shows the word Buscar and the checkbox icons
         // show ballot-box characters.
         context.WriteHtmlText( "<style>table{border-collapse:collapse}td,th{border:1px solid #ccc;padding:4px;vertical-align:top}.modal{margin:1em 0}.css_act_miembro{display:inline-block;margin:1px;padding:2px;border-radius:50%;background:#3c8dbc;color:#fff}.fa-search:before{content:'Buscar'}.fa-check-square-o:before{content:'\\2611'}.fa-square-o:before{content:'\\2610'}</style>") ;
      }

      protected void include_jscripts( )
      {
         // The script URL carries the context's build number as its query string, so a new build
         // changes the URL.
         context.AddJavascriptSource("wbp_act_proyectos.js", "?"+context.GetBuildNumber( 139369), false, true);
      }
   }
}
