/*
 * Server-side events for a web page that lists projects, requirements and routine tasks with
 * filters, a paged grid, an Excel export and a per-project responsables panel. STRUP1N0 first runs
 * the start routine E191N2. On a POST it then reads back the posted filters, the grid paging state
 * and the current grid row, and checks each value as it goes. E191N2 prepares the page: it checks
 * the user's permission, sets captions and defaults, writes an audit record on GET, and then runs
 * a fixed chain of subroutines. The other event handlers (responsables, Excel, refresh, search,
 * first page) work on shared fields: the AV filter variables, AV25PageActual,
 * GRID_nFirstRecordOnPage and returnInSub. returnInSub is how any routine stops the rest of the
 * chain.
 */
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Client;
using System;
using System.Data.Common;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.Search;
using GeneXus.Mail;
using GeneXus.Http;
namespace GeneXus.Programs
{
   public partial class wbp_act_proyectos : GeneXus.Http.GXDataArea
   {
      /// <summary>
      /// Runs the start event, then, only for POST requests, rebuilds page state from the form. It
      /// reads the hidden collections, the grid paging counters, the control properties, the
      /// validated filter fields and the posted grid row. It then compares the filters with their
      /// saved GXH_ copies so that paging restarts when they change.
      /// </summary>
      protected void STRUP1N0( )
      {
         /* Before Start, stand alone formulas. */
         before_start_formulas( ) ;
         // Held at 0 while E191N2 runs and set to 1 right after it, so the context records whether
         // the start routine has finished for this request.
         context.wbGlbDoneStart = 0;
         /* Execute Start event if defined. */
         /* Execute user event: E191N2 */
         E191N2 ();
         context.wbGlbDoneStart = 1;
         // Only a POST carries form values to read back; any other method goes straight to
         // dynload_actions instead.
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // Restores the six multi-select collections from their hidden fields into the existing
            // AV objects: responsable, responsable D, prioridad, tipo, estados and division.
            ajax_req_read_hidden_sdt(cgiGet( "vCHOSENDATARESPONSABLE"), AV14ChosenDataResponsable);
            ajax_req_read_hidden_sdt(cgiGet( "vCHOSENDATARESPONSABLED"), AV15ChosenDataResponsableD);
            ajax_req_read_hidden_sdt(cgiGet( "vCHOSENDATAPRIORIDAD"), AV13ChosenDataPrioridad);
            ajax_req_read_hidden_sdt(cgiGet( "vCHOSENDATATIPO"), AV16ChosenDataTipo);
            ajax_req_read_hidden_sdt(cgiGet( "vCHOSENDATAESTADOS"), AV12ChosenDataEstados);
            ajax_req_read_hidden_sdt(cgiGet( "vCHOSENDATADIVISION"), AV11ChosenDataDivision);
            // Grid paging state comes from hidden fields and is parsed with "." as the decimal
            // separator and "," as the thousands separator, so "1,250" reads as 1250.
            nRC_GXsfl_120 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_120"), ".", ","));
            GRID_nFirstRecordOnPage = (long)(context.localUtil.CToN( cgiGet( "GRID_nFirstRecordOnPage"), ".", ","));
            GRID_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRID_nEOF"), ".", ","));
            subGrid_Rows = (int)(context.localUtil.CToN( cgiGet( "GRID_Rows"), ".", ","));
            // Writes GRID_Rows back as a hidden field (up to 6 digits, no decimals) so the next
            // round trip posts the same page size.
            GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
            // Hint texts and attribute names of the Chosen controls are read back so the server
            // keeps the values the client last used.
            Chosenresponsable_Hinttext = cgiGet( "CHOSENRESPONSABLE_Hinttext");
            Chosenresponsabled_Hinttext = cgiGet( "CHOSENRESPONSABLED_Hinttext");
            Chosenprioridad_Hinttext = cgiGet( "CHOSENPRIORIDAD_Hinttext");
            Chosentipo_Hinttext = cgiGet( "CHOSENTIPO_Hinttext");
            Chosenestado_Hinttext = cgiGet( "CHOSENESTADO_Hinttext");
            Chosendivision_Hinttext = cgiGet( "CHOSENDIVISION_Hinttext");
            Chosenresponsable_Attribute = cgiGet( "CHOSENRESPONSABLE_Attribute");
            Chosenresponsabled_Attribute = cgiGet( "CHOSENRESPONSABLED_Attribute");
            Chosenprioridad_Attribute = cgiGet( "CHOSENPRIORIDAD_Attribute");
            Chosentipo_Attribute = cgiGet( "CHOSENTIPO_Attribute");
            Chosendivision_Attribute = cgiGet( "CHOSENDIVISION_Attribute");
            Chosenestado_Attribute = cgiGet( "CHOSENESTADO_Attribute");
            Chosenresponsable_Attribute = cgiGet( "CHOSENRESPONSABLE_Attribute");
            Chosenresponsabled_Attribute = cgiGet( "CHOSENRESPONSABLED_Attribute");
            Chosenprioridad_Attribute = cgiGet( "CHOSENPRIORIDAD_Attribute");
            Chosentipo_Attribute = cgiGet( "CHOSENTIPO_Attribute");
            Chosendivision_Attribute = cgiGet( "CHOSENDIVISION_Attribute");
            Chosenestado_Attribute = cgiGet( "CHOSENESTADO_Attribute");
            // The project-name filter is read first. Later it is compared with GXH_vPROYNOM to
            // decide whether paging must restart.
            AV28ProyNom = cgiGet( edtavProynom_Internalname);
            AssignAttri("", false, "AV28ProyNom", AV28ProyNom);
            // VCDate returns 0 when the posted text is not a valid date. In that case a message is
            // queued against vDESDE_PROYFCHSOL, focus moves to that field, wbErr is set, and the
            // date becomes DateTime.MinValue, so later comparisons see an empty date rather than
            // stale input.
            if ( context.localUtil.VCDate( cgiGet( edtavDesde_proyfchsol_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha de Solicitud"}), 1, "vDESDE_PROYFCHSOL");
               GX_FocusControl = edtavDesde_proyfchsol_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV5desde_ProyFchSol = DateTime.MinValue;
               AssignAttri("", false, "AV5desde_ProyFchSol", context.localUtil.Format(AV5desde_ProyFchSol, "99/99/9999"));
            }
            else
            {
               AV5desde_ProyFchSol = context.localUtil.CToD( cgiGet( edtavDesde_proyfchsol_Internalname), 2);
               AssignAttri("", false, "AV5desde_ProyFchSol", context.localUtil.Format(AV5desde_ProyFchSol, "99/99/9999"));
            }
            // Same check for the upper bound of the request-date filter. Its error is tied to
            // vHASTA_PROYFCHSOL.
            if ( context.localUtil.VCDate( cgiGet( edtavHasta_proyfchsol_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha de Solicitud"}), 1, "vHASTA_PROYFCHSOL");
               GX_FocusControl = edtavHasta_proyfchsol_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV23hasta_ProyFchSol = DateTime.MinValue;
               AssignAttri("", false, "AV23hasta_ProyFchSol", context.localUtil.Format(AV23hasta_ProyFchSol, "99/99/9999"));
            }
            else
            {
               AV23hasta_ProyFchSol = context.localUtil.CToD( cgiGet( edtavHasta_proyfchsol_Internalname), 2);
               AssignAttri("", false, "AV23hasta_ProyFchSol", context.localUtil.Format(AV23hasta_ProyFchSol, "99/99/9999"));
            }
            // Same check for the lower bound of the end-date filter. Its message names "Fecha
            // Fin".
            if ( context.localUtil.VCDate( cgiGet( edtavDesde_proyfchfin_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha Fin"}), 1, "vDESDE_PROYFCHFIN");
               GX_FocusControl = edtavDesde_proyfchfin_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV42desde_ProyFchFin = DateTime.MinValue;
               AssignAttri("", false, "AV42desde_ProyFchFin", context.localUtil.Format(AV42desde_ProyFchFin, "99/99/9999"));
            }
            else
            {
               AV42desde_ProyFchFin = context.localUtil.CToD( cgiGet( edtavDesde_proyfchfin_Internalname), 2);
               AssignAttri("", false, "AV42desde_ProyFchFin", context.localUtil.Format(AV42desde_ProyFchFin, "99/99/9999"));
            }
            // Same check for the upper bound of the end-date filter.
            if ( context.localUtil.VCDate( cgiGet( edtavHasta_proyfchfin_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha Fin"}), 1, "vHASTA_PROYFCHFIN");
               GX_FocusControl = edtavHasta_proyfchfin_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV43hasta_ProyFchFin = DateTime.MinValue;
               AssignAttri("", false, "AV43hasta_ProyFchFin", context.localUtil.Format(AV43hasta_ProyFchFin, "99/99/9999"));
            }
            else
            {
               AV43hasta_ProyFchFin = context.localUtil.CToD( cgiGet( edtavHasta_proyfchfin_Internalname), 2);
               AssignAttri("", false, "AV43hasta_ProyFchFin", context.localUtil.Format(AV43hasta_ProyFchFin, "99/99/9999"));
            }
            // The current page must lie between 0 and 99999999, which fits the 8 digits used by
            // LTrimStr when the value is echoed back. For example, a posted "-3" fails, queues
            // GXM_badnum and resets AV25PageActual to 0. A posted "4" is stored as 4.
            if ( ( context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ",") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ",") > Convert.ToDecimal( 99999999 )) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vPAGEACTUAL");
               GX_FocusControl = edtavPageactual_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV25PageActual = 0;
               AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
            }
            else
            {
               AV25PageActual = (int)(context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ","));
               AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
            }
            // Same range rule for the total page count. An out-of-range value is reset to 0 and
            // flagged with wbErr.
            if ( ( context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ",") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ",") > Convert.ToDecimal( 99999999 )) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vTOTALPAGE");
               GX_FocusControl = edtavTotalpage_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV39TotalPage = 0;
               AssignAttri("", false, "AV39TotalPage", StringUtil.LTrimStr( (decimal)(AV39TotalPage), 8, 0));
            }
            else
            {
               AV39TotalPage = (int)(context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ","));
               AssignAttri("", false, "AV39TotalPage", StringUtil.LTrimStr( (decimal)(AV39TotalPage), 8, 0));
            }
            // This date field is made invisible in E191N2 but is still posted and validated like
            // the visible date filters.
            if ( context.localUtil.VCDate( cgiGet( edtavF_proyfchsol_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha de Solicitud"}), 1, "vF_PROYFCHSOL");
               GX_FocusControl = edtavF_proyfchsol_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV47F_ProyFchSol = DateTime.MinValue;
               AssignAttri("", false, "AV47F_ProyFchSol", context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"));
            }
            else
            {
               AV47F_ProyFchSol = context.localUtil.CToD( cgiGet( edtavF_proyfchsol_Internalname), 2);
               AssignAttri("", false, "AV47F_ProyFchSol", context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"));
            }
            // The posted row number of the grid is padded to a four-character suffix before
            // SubsflControlProps_1202 runs; for example, row 7 becomes "0007".
            nGXsfl_120_idx = (int)(context.localUtil.CToN( cgiGet( subGrid_Internalname+"_ROW"), ".", ","));
            sGXsfl_120_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_120_idx), 4, 0), 4, "0");
            SubsflControlProps_1202( ) ;
            // Row attributes are read only when a grid row was posted (index above 0). Each n-flag
            // set to false marks the matching attribute as holding a value rather than null.
            if ( nGXsfl_120_idx > 0 )
            {
               A16ProyId = cgiGet( edtProyId_Internalname);
               A20ProyNom = cgiGet( edtProyNom_Internalname);
               n20ProyNom = false;
               A475ProyNomHTML = cgiGet( edtProyNomHTML_Internalname);
               A456ProyAvancHTML = cgiGet( edtProyAvancHTML_Internalname);
               cmbProyPrioridad.Name = cmbProyPrioridad_Internalname;
               cmbProyPrioridad.CurrentValue = cgiGet( cmbProyPrioridad_Internalname);
               A24ProyPrioridad = (short)(NumberUtil.Val( cgiGet( cmbProyPrioridad_Internalname), "."));
               n24ProyPrioridad = false;
               cmbProyTipo.Name = cmbProyTipo_Internalname;
               cmbProyTipo.CurrentValue = cgiGet( cmbProyTipo_Internalname);
               A26ProyTipo = cgiGet( cmbProyTipo_Internalname);
               n26ProyTipo = false;
               A464ProyEstadoHTML = cgiGet( edtProyEstadoHTML_Internalname);
               cmbProyEstado.Name = cmbProyEstado_Internalname;
               cmbProyEstado.CurrentValue = cgiGet( cmbProyEstado_Internalname);
               A25ProyEstado = cgiGet( cmbProyEstado_Internalname);
               n25ProyEstado = false;
               cmbProyEstReg.Name = cmbProyEstReg_Internalname;
               cmbProyEstReg.CurrentValue = cgiGet( cmbProyEstReg_Internalname);
               A21ProyEstReg = cgiGet( cmbProyEstReg_Internalname);
               n21ProyEstReg = false;
               cmbProyTipoAreaGraf.Name = cmbProyTipoAreaGraf_Internalname;
               cmbProyTipoAreaGraf.CurrentValue = cgiGet( cmbProyTipoAreaGraf_Internalname);
               A27ProyTipoAreaGraf = cgiGet( cmbProyTipoAreaGraf_Internalname);
               n27ProyTipoAreaGraf = false;
               A469ProyFchFinRep = context.localUtil.CToD( cgiGet( edtProyFchFinRep_Internalname), 2);
               A473ProyHorTot = context.localUtil.CToN( cgiGet( edtProyHorTot_Internalname), ".", ",");
               n473ProyHorTot = false;
               A484ProyPerTot = (short)(context.localUtil.CToN( cgiGet( edtProyPerTot_Internalname), ".", ","));
               n484ProyPerTot = false;
               A487ProyResponsableHTML = cgiGet( edtProyResponsableHTML_Internalname);
               A485ProyRespHTML = cgiGet( edtProyRespHTML_Internalname);
            }
            /* Read saved values. */
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( ));
            // Each filter is compared with its saved GXH_ value from the previous response. Any
            // difference sets GRID_nFirstRecordOnPage to 0, so the grid restarts at the first
            // record. For example, changing the name filter from "A" to "B" discards a page offset
            // of 20.
            if ( StringUtil.StrCmp(cgiGet( "GXH_vPROYNOM"), AV28ProyNom) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToD( cgiGet( "GXH_vDESDE_PROYFCHSOL"), 2) != AV5desde_ProyFchSol )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToD( cgiGet( "GXH_vHASTA_PROYFCHSOL"), 2) != AV23hasta_ProyFchSol )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToD( cgiGet( "GXH_vDESDE_PROYFCHFIN"), 2) != AV42desde_ProyFchFin )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToD( cgiGet( "GXH_vHASTA_PROYFCHFIN"), 2) != AV43hasta_ProyFchFin )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToD( cgiGet( "GXH_vF_PROYFCHSOL"), 2) != AV47F_ProyFchSol )
            {
               GRID_nFirstRecordOnPage = 0;
            }
         }
         else
         {
            // Non-POST requests skip all form reading.
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Runs the start routine; returnInSub is true afterwards when E191N2 stopped early, for
      /// example after the permission redirect.
      /// </summary>
      protected void GXStart( )
      {
         /* Execute user event: E191N2 */
         E191N2 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Start routine. It fixes a default for the hidden date filter and adds the Chosen
      /// stylesheets and scripts. It builds the title and checks access, redirecting and stopping
      /// if access is denied. It fills the date-format caption and the button captions, restores
      /// the name filter from the session and sets 10 rows per page. On GET it also completes
      /// project data and writes an audit entry. Finally it runs S112 to S162 in order and stops as
      /// soon as one sets returnInSub.
      /// </summary>
      protected void E191N2( )
      {
         /* Start Routine */
         AV47F_ProyFchSol = context.localUtil.CToD( "01/12/2018", 2);
         AssignAttri("", false, "AV47F_ProyFchSol", context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"));
         // The Chosen stylesheets are appended to the raw header HTML, and the two Chosen scripts
         // are added to the form's script list.
         Form.Headerrawhtml = Form.Headerrawhtml + "<link href=\"Chosen/chosen.css\" rel=\"stylesheet\" type=\"text/css\" />";
         Form.Headerrawhtml = Form.Headerrawhtml + "<link href=\"Chosen/chosen.min.css\" rel=\"stylesheet\" type=\"text/css\" />";
         ((System.Collections.Specialized.StringCollection)(Form.Jscriptsrc)).Add("Chosen/chosen.jquery.js");
         ((System.Collections.Specialized.StringCollection)(Form.Jscriptsrc)).Add("Chosen/ChosenRender.js");
         GXt_char1 = "";
         // prc_seg_gettitulo receives AV50Pgmdesc and a fixed description and returns the title
         // text in GXt_char1. AV50Pgmdesc is passed both in and out, so the procedure may update
         // it before it is pushed to the client.
         new prc_seg_gettitulo(context ).execute(  AV50Pgmdesc,  "Lista de proyectos, requerimientos y tareas cotidianas",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  AV50Pgmdesc, out  GXt_char1) ;
         AssignAttri("", false, "AV50Pgmdesc", AV50Pgmdesc);
         AssignAttri("", false, "AV50Pgmdesc", AV50Pgmdesc);
         lblTxttitulo_Caption = GXt_char1;
         AssignProp("", false, lblTxttitulo_Internalname, "Caption", lblTxttitulo_Caption, true);
         // If the action is not permitted, the page navigates to wpact_no_autorizado.aspx with the
         // URL-encoded, right-trimmed program description as its query string. It sets
         // wjLocDisableFrm to 1 and returnInSub to true, so GXStart and STRUP1N0's caller stop the
         // remaining start work.
         if ( ! new pract_accion_permitida(context).executeUdp( "AC570000000")) {
            CallWebObject(formatLink("wpact_no_autorizado.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV50Pgmdesc)));
            context.wjLocDisableFrm = 1;
            returnInSub = true;
            if (true) return;
         }
         // The format caption is built from prc_get_formt_fecha output for the four visible date
         // fields. The first call assigns the caption and the next three append to it, so it
         // starts fresh on every start event instead of growing across requests.
         GXt_char1 = "";
         new prc_get_formt_fecha(context ).execute(  edtavDesde_proyfchsol_Internalname, out  GXt_char1) ;
         lblText_html_Caption = GXt_char1;
         AssignProp("", false, lblText_html_Internalname, "Caption", lblText_html_Caption, true);
         GXt_char1 = "";
         new prc_get_formt_fecha(context ).execute(  edtavHasta_proyfchsol_Internalname, out  GXt_char1) ;
         lblText_html_Caption = lblText_html_Caption+GXt_char1;
         AssignProp("", false, lblText_html_Internalname, "Caption", lblText_html_Caption, true);
         GXt_char1 = "";
         new prc_get_formt_fecha(context ).execute(  edtavDesde_proyfchfin_Internalname, out  GXt_char1) ;
         lblText_html_Caption = lblText_html_Caption+GXt_char1;
         AssignProp("", false, lblText_html_Internalname, "Caption", lblText_html_Caption, true);
         GXt_char1 = "";
         new prc_get_formt_fecha(context ).execute(  edtavHasta_proyfchfin_Internalname, out  GXt_char1) ;
         lblText_html_Caption = lblText_html_Caption+GXt_char1;
         AssignProp("", false, lblText_html_Internalname, "Caption", lblText_html_Caption, true);
         // F_ProyFchSol stays in the form for posting and validation but is not shown.
         edtavF_proyfchsol_Visible = 0;
         AssignProp("", false, edtavF_proyfchsol_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavF_proyfchsol_Visible), 5, 0), true);
         // Button captions are raw HTML markup. The edit, responsable, delete and script captions
         // are cleared here, which leaves them empty after every start.
         lblBtnbuscar_Caption = "<div class=\"btn Btn_Mnt bottom-filtro\" title=\"Realizar búsqueda\"><i class=\"fa fa-icon fa-color-black fa-search\" aria-hidden=\"true\"></i></div>";
         AssignProp("", false, lblBtnbuscar_Internalname, "Caption", lblBtnbuscar_Caption, true);
         lblBtnadicionar_Caption = "<div class=\"btn Btn_Mnt btn-primary\" title=\"Adicionar nuevo registro\"><i class=\"fa fa-icon fa-color-white fa-file-o\" aria-hidden=\"true\"></i> Adicionar</div>";
         AssignProp("", false, lblBtnadicionar_Internalname, "Caption", lblBtnadicionar_Caption, true);
         lblBtnexcel_Caption = "<div class=\"btn Btn_Mnt\" title=\"Generar Archivo Excel\"><i class=\"fa fa-icon fa-file-excel-o\" aria-hidden=\"true\"></i> Generar Excel</div>";
         AssignProp("", false, lblBtnexcel_Internalname, "Caption", lblBtnexcel_Caption, true);
         lblBtntareas_Caption = "<div class=\"btn Btn_Mnt\" title=\"Lista de tareas\"><i class=\"fa fa-icon fa-align-left\" aria-hidden=\"true\"></i> Tareas</div>";
         AssignProp("", false, lblBtntareas_Internalname, "Caption", lblBtntareas_Caption, true);
         lblBtneditar_Caption = "";
         AssignProp("", false, lblBtneditar_Internalname, "Caption", lblBtneditar_Caption, true);
         lblBtnresponsable_Caption = "";
         AssignProp("", false, lblBtnresponsable_Internalname, "Caption", lblBtnresponsable_Caption, true);
         lblBtneliminar_Caption = "";
         AssignProp("", false, lblBtneliminar_Internalname, "Caption", lblBtneliminar_Caption, true);
         lblHtml_script_Caption = "";
         AssignProp("", false, lblHtml_script_Internalname, "Caption", lblHtml_script_Caption, true);
         // The name filter is taken from the web session key SES_ProyNom, so it survives
         // navigation away and back.
         AV28ProyNom = AV41WEBSESSION.Get("SES_ProyNom");
         AssignAttri("", false, "AV28ProyNom", AV28ProyNom);
         divTable8_Visible = 0;
         AssignProp("", false, divTable8_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(divTable8_Visible), 5, 0), true);
         // Sets the grid page size to 10 and re-emits it as a hidden field, which STRUP1N0 reads
         // back on the next POST.
         subGrid_Rows = 10;
         GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
         // Only the initial GET runs prc_completardatos_proyectos and writes an audit record. The
         // record is built from the user code and name stored in the session plus "Se ha
         // ingresado" and the program description. AJAX posts skip both.
         if ( StringUtil.StrCmp(AV6HttpRequest.Method, "GET") == 0 )
         {
            new prc_completardatos_proyectos(context ).execute() ;
            AV7AActDes = "Se ha ingresado "+AV50Pgmdesc;
            AV8AActUsu = AV41WEBSESSION.Get("SES_CODIGO_USUARIO");
            AV9AActUsuNom = AV41WEBSESSION.Get("SES_NOMBRE_USUARIO");
            new pract_guardar_auditoria(context).executeSubmit(  AV8AActUsu,  AV9AActUsuNom,  AV51Pgmname,  AV50Pgmdesc,  AV7AActDes) ;
         }
         // The subroutines run in a fixed order, and each returnInSub check stops the rest of the
         // chain if the previous routine requested it.
         S112 ();
         if (returnInSub) return;
         S122 ();
         if (returnInSub) return;
         S132 ();
         if (returnInSub) return;
         S142 ();
         if (returnInSub) return;
         S152 ();
         if (returnInSub) return;
         S162 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// The 'RESPONSABLE' button event simply delegates to S182.
      /// </summary>
      protected void E121N2( )
      {
         /* 'RESPONSABLE' Routine */
         S182 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Clicking the project's responsables cell loads the same panel as the 'RESPONSABLE' button.
      /// </summary>
      protected void E201N2( )
      {
         /* Proyresphtml_Click Routine */
         S182 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Loads the responsables of the current row's project (A16ProyId) and stores them as JSON in
      /// the session key ses_sdt_responsables_proyectos. It then shows them through the
      /// wbc_act_responsable_proyecto web component and finishes with S172.
      /// </summary>
      protected void S182( )
      {
         /* 'CARGARRESPONSABLES' Routine */
         GXt_objcol_Sdtsdt_responsables_proyectos2 = AV36sdt_responsables_proyectos;
         new prc_act_cargar_responsables(context ).execute(  A16ProyId, out  GXt_objcol_Sdtsdt_responsables_proyectos2) ;
         AV36sdt_responsables_proyectos = GXt_objcol_Sdtsdt_responsables_proyectos2;
         AV41WEBSESSION.Set("ses_sdt_responsables_proyectos", AV36sdt_responsables_proyectos.ToJSonString(false));
         // The component is created and initialised only when the slot does not already hold
         // wbc_act_responsable_proyecto. The name comparison is case-insensitive, so a repeat
         // click reuses the existing instance.
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wc_Component), StringUtil.Lower( "wbc_act_responsable_proyecto")) != 0 )
         {
            WebComp_Wc = getWebComponent(GetType(), "GeneXus.Programs", "wbc_act_responsable_proyecto", new Object[] {context} );
            WebComp_Wc.ComponentInit();
            WebComp_Wc.Name = "wbc_act_responsable_proyecto";
            WebComp_Wc_Component = "wbc_act_responsable_proyecto";
         }
         // Once a component name is set, the component is marked just created and prepared with
         // prefix W0173 and the project's id and name, so it always shows the row that triggered
         // the event.
         if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
         {
            WebComp_Wc.setjustcreated();
            WebComp_Wc.componentprepare(new Object[] {(String)"W0173",(String)"",(String)A16ProyId,(String)A20ProyNom});
            WebComp_Wc.componentbind(new Object[] {(String)"",(String)""});
         }
         // In full AJAX mode the component is drawn inside the gxHTMLWrpW0173 wrapper, so only
         // that region of the page is replaced.
         if ( isFullAjaxMode( ) )
         {
            this.context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0173");
            WebComp_Wc.componentdraw();
            this.context.httpAjaxContext.ajax_rspEndCmp();
         }
         S172 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Excel export. prc_generar_sdtexcel receives the name, state, type, request-date range,
      /// priority, area, responsable and user filters, and returns the rows in AV34SDT_EXCEL.
      /// </summary>
      protected void E131N2( )
      {
         /* 'AP_GENERAR_EXCEL' Routine */
         new prc_generar_sdtexcel(context ).execute(  AV28ProyNom,  AV27ProyEstado,  AV31ProyTipo,  AV5desde_ProyFchSol,  AV23hasta_ProyFchSol,  AV29ProyPrioridad,  AV32ProyTipoAreaGraf,  AV30ProyResponsable,  AV33RProyUsu, out  AV34SDT_EXCEL) ;
         AssignAttri("", false, "AV28ProyNom", AV28ProyNom);
         AssignAttri("", false, "AV5desde_ProyFchSol", context.localUtil.Format(AV5desde_ProyFchSol, "99/99/9999"));
         AssignAttri("", false, "AV23hasta_ProyFchSol", context.localUtil.Format(AV23hasta_ProyFchSol, "99/99/9999"));
         // GXt_char1 carries the base name "ListaProyectos" by reference. prc_seg_generarexcel
         // writes the file and returns its name in AV22FileName, and the browser is then sent to
         // that link.
         GXt_char1 = "ListaProyectos";
         new prc_seg_generarexcel(context ).execute( ref  GXt_char1,  AV34SDT_EXCEL, out  AV22FileName) ;
         CallWebObject(formatLink(AV22FileName));
         context.wjLocDisableFrm = 0;
      }

      /// <summary>
      /// gx_refresh_fired lets the refresh body run only once per request; any further call returns
      /// immediately.
      /// </summary>
      protected void E211N2( )
      {
         if ( gx_refresh_fired )
         {
            return  ;
         }
         gx_refresh_fired = true;
         /* Refresh Routine */
         S192 ();
         if (returnInSub) return;
         // prc_paginado receives the grid's record count and AV25PageActual by reference. It
         // returns the total page count and two paging texts, which become the captions of the two
         // paging labels.
         new prc_paginado(context ).execute(  subGrid_fnc_Recordcount( ), ref  AV25PageActual, out  AV39TotalPage, out  AV44textopagina, out  AV46textopagina2) ;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         AssignAttri("", false, "AV39TotalPage", StringUtil.LTrimStr( (decimal)(AV39TotalPage), 8, 0));
         lblTextpaginado_Caption = AV46textopagina2;
         AssignProp("", false, lblTextpaginado_Internalname, "Caption", lblTextpaginado_Caption, true);
         lblTextblockpaginado_Caption = AV44textopagina;
         AssignProp("", false, lblTextblockpaginado_Internalname, "Caption", lblTextblockpaginado_Caption, true);
         // The page-number inputs are hidden after every refresh; they are still posted and
         // range-checked in STRUP1N0.
         edtavPageactual_Visible = 0;
         AssignProp("", false, edtavPageactual_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavPageactual_Visible), 5, 0), true);
         edtavTotalpage_Visible = 0;
         AssignProp("", false, edtavTotalpage_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavTotalpage_Visible), 5, 0), true);
         // The six filter collections are written back into the AJAX response so the client-side
         // multi-selects keep their selections after the refresh.
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV30ProyResponsable", AV30ProyResponsable);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV33RProyUsu", AV33RProyUsu);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV29ProyPrioridad", AV29ProyPrioridad);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV31ProyTipo", AV31ProyTipo);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV32ProyTipoAreaGraf", AV32ProyTipoAreaGraf);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV27ProyEstado", AV27ProyEstado);
      }

      /// <summary>
      /// Search always restarts at page 1. It moves the grid there and forces an AJAX refresh so
      /// the new filters take effect.
      /// </summary>
      protected void E141N2( )
      {
         /* 'BUSCAR' Routine */
         AV25PageActual = 1;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         subgrid_gotopage( AV25PageActual) ;
         context.DoAjaxRefresh();
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV30ProyResponsable", AV30ProyResponsable);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV33RProyUsu", AV33RProyUsu);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV29ProyPrioridad", AV29ProyPrioridad);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV31ProyTipo", AV31ProyTipo);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV32ProyTipoAreaGraf", AV32ProyTipoAreaGraf);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV27ProyEstado", AV27ProyEstado);
      }

      /// <summary>
      /// Going to the first page sets AV25PageActual to 1 and leaves the grid move to S202. It then
      /// echoes the filter collections back to the client, as the other grid events do.
      /// </summary>
      protected void E151N2( )
      {
         /* 'PAGE PRIMERA' Routine */
         AV25PageActual = 1;
         AssignAttri("", false, "AV25PageActual", StringUtil.LTrimStr( (decimal)(AV25PageActual), 8, 0));
         S202 ();
         if (returnInSub) return;
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV30ProyResponsable", AV30ProyResponsable);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV33RProyUsu", AV33RProyUsu);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV29ProyPrioridad", AV29ProyPrioridad);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV31ProyTipo", AV31ProyTipo);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV32ProyTipoAreaGraf", AV32ProyTipoAreaGraf);
         this.context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV27ProyEstado", AV27ProyEstado);
      }
   }

}
