/*
 * Builds and pages the project list grid. RF1N2 runs the filtered project query (cursor 0), turns
 * each row into display HTML, and hands each row to E221N2: a name and details block, a status
 * badge, a progress bar and a badge with the responsible member's initials. The count query
 * (cursor 1) gets exactly the same dynamic parameters and execute values, minus the paging bounds,
 * so page counts match the rows that are shown. The navigation methods share the paging state held
 * in GRID_nFirstRecordOnPage, GRID_nEOF and subGrid_Rows. Each one writes the new first-record
 * offset to a hidden field and, in full Ajax mode, reruns gxgrGrid_refresh with all current filter
 * values.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Metadata;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class wbp_act_proyectos : GXDataArea
   {
	   /// <summary>
	   /// Runs the grid refresh. It resets formulas and multi-value controls, sets up the container
	   /// and starts the embedded components. Then, unless a redirect or user return is pending, it
	   /// reads one page of filtered projects and renders it. E211N2 runs once before any row is
	   /// read, and E221N2 runs once per row.
	   /// </summary>
	   protected void RF1N2()
		{
			initialize_formulas( ) ;
			clear_multi_value_controls( ) ;
			if ( isAjaxCallMode( ) )
			{
				// On Ajax calls the rows the container already holds are cleared, so the refresh
				// replaces the previous page instead of adding to it.
				GridContainer.ClearRows();
			}
			wbStart = 120;
			E211N2 ();
			// The row index restarts at 1, and its string form is zero-padded to four digits (1
			// becomes "0001"). SubsflControlProps_1202 uses that suffix to name the row's
			// controls.
			nGXsfl_120_idx = 1;
			sGXsfl_120_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_120_idx), 4, 0), 4, "0");
			SubsflControlProps_1202( ) ;
			bGXsfl_120_Refreshing = true;
			GridContainer.AddObjectProperty("GridName", "Grid");
			GridContainer.AddObjectProperty("CmpContext", "");
			GridContainer.AddObjectProperty("InMasterPage", "false");
			GridContainer.AddObjectProperty("Class", "Table table-bordered table-hover dataTable");
			GridContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
			GridContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
			GridContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Backcolorstyle), 1, 0, ".", "")));
			// subGrid_fnc_Recordsperpage returns -1 when subGrid_Rows is 0 or less, so the
			// container then gets a page size of -1.
			GridContainer.PageSize = subGrid_fnc_Recordsperpage( );
			if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) )
			{
				WebComp_Component1.componentstart();
			}
			// The second component starts only when its name, WebComp_Wc_Component, is not empty.
			if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) && ( GeneXus.Utils.StringUtil.Len( WebComp_Wc_Component) != 0 ) )
			{
				WebComp_Wc.componentstart();
			}
			// gxdyncontrolsrefreshing is true only while fix_multi_value_controls runs.
			gxdyncontrolsrefreshing = true;
			fix_multi_value_controls();
			gxdyncontrolsrefreshing = false;
			if ( ! context.WillRedirect( ) && ( context.nUserReturn != 1 ) )
			{
				SubsflControlProps_1202( ) ;
				// Paging bounds for cursor 0. With subGrid_Rows at 0 the query starts at 0 and is
				// capped at 10000 rows. Otherwise it starts at GRID_nFirstRecordOnPage and asks
				// for one row more than a page: 10 rows per page gives GXPagingTo2 = 11. The extra
				// row lets GRID_nEOF below tell whether another page exists.
				GXPagingFrom2 = (int)(subGrid_Rows==0 ? 0 : GRID_nFirstRecordOnPage);
				GXPagingTo2 = (int)(subGrid_Rows==0 ? 10000 : subGrid_fnc_Recordsperpage( )+1);
				/* Using cursor H001N2 */
				pr_default.dynParam(0, new Object[]{ new Object[]{
				A19ProyResponsable ,
				AV30ProyResponsable ,
				A25ProyEstado ,
				AV27ProyEstado ,
				A26ProyTipo ,
				AV31ProyTipo ,
				A24ProyPrioridad ,
				AV29ProyPrioridad ,
				A16ProyId ,
				AV20CProyId ,
				A27ProyTipoAreaGraf ,
				AV32ProyTipoAreaGraf ,
				AV28ProyNom ,
				AV30ProyResponsable.Count ,
				AV27ProyEstado.Count ,
				AV31ProyTipo.Count ,
				AV5desde_ProyFchSol ,
				AV23hasta_ProyFchSol ,
				AV42desde_ProyFchFin ,
				AV43hasta_ProyFchFin ,
				AV29ProyPrioridad.Count ,
				AV33RProyUsu.Count ,
				AV32ProyTipoAreaGraf.Count ,
				A20ProyNom ,
				A458ProyDes ,
				A457ProyClie ,
				A454ProyAreSol ,
				A476ProySolPor ,
				A28ProyFchSol ,
				A22ProyFchFin ,
				A23ProyFchRep ,
				A21ProyEstReg ,
				AV47F_ProyFchSol } ,
				new int[]{
				7, 10, 7, 10, 7, 10, 2, 10, 7, 7, 10, 7, 3, 3, 3, 8, 8, 8, 8, 3, 3, 3, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 8, 10, 8, 10, 8, 10, 7, 10, 8
				}
				} ) ;
				// The name filter becomes a prefix pattern: trailing blanks are trimmed and "%" is
				// appended, so "Portal  " becomes "Portal%". The same pattern fills six parameter
				// slots of the execute that follows. In that call the end-date bounds appear twice
				// each and the paging limit GXPagingTo2 appears twice.
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
				/* Using cursor H001N2 */
				pr_default.execute(0, new Object[] {AV47F_ProyFchSol, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV42desde_ProyFchFin, AV42desde_ProyFchFin, AV43hasta_ProyFchFin, AV43hasta_ProyFchFin, GXPagingFrom2, GXPagingTo2, GXPagingTo2});
				// The row index is reset to 1 again after the query, so the first rendered row
				// uses suffix "0001".
				nGXsfl_120_idx = 1;
				sGXsfl_120_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_120_idx), 4, 0), 4, "0");
				SubsflControlProps_1202( ) ;
				// The loop reads rows until cursor status 101, which GRID_nEOF below treats as end
				// of data, or until GRID_nCurrentRecord reaches a page. With subGrid_Rows at 0
				// there is no page limit, only the 10000-row cap in the query.
				while ( (pr_default.getStatus(0) != 101) && ( ( subGrid_Rows == 0 ) || ( GRID_nCurrentRecord < subGrid_fnc_Recordsperpage( ) ) ) )
				{
					// Each attribute is copied from element 0 of its cursor buffer together with
					// its n-prefixed null flag. This happens before any derived HTML is built, so
					// the formulas below see the current row only.
					A18ProyClieId = H001N2_A18ProyClieId[0];
					n18ProyClieId = H001N2_n18ProyClieId[0];
					A17ProyAreSolId = H001N2_A17ProyAreSolId[0];
					n17ProyAreSolId = H001N2_n17ProyAreSolId[0];
					A19ProyResponsable = H001N2_A19ProyResponsable[0];
					n19ProyResponsable = H001N2_n19ProyResponsable[0];
					A458ProyDes = H001N2_A458ProyDes[0];
					n458ProyDes = H001N2_n458ProyDes[0];
					A484ProyPerTot = H001N2_A484ProyPerTot[0];
					n484ProyPerTot = H001N2_n484ProyPerTot[0];
					A473ProyHorTot = H001N2_A473ProyHorTot[0];
					n473ProyHorTot = H001N2_n473ProyHorTot[0];
					A21ProyEstReg = H001N2_A21ProyEstReg[0];
					n21ProyEstReg = H001N2_n21ProyEstReg[0];
					A26ProyTipo = H001N2_A26ProyTipo[0];
					n26ProyTipo = H001N2_n26ProyTipo[0];
					A24ProyPrioridad = H001N2_A24ProyPrioridad[0];
					n24ProyPrioridad = H001N2_n24ProyPrioridad[0];
					A28ProyFchSol = H001N2_A28ProyFchSol[0];
					n28ProyFchSol = H001N2_n28ProyFchSol[0];
					A457ProyClie = H001N2_A457ProyClie[0];
					n457ProyClie = H001N2_n457ProyClie[0];
					A454ProyAreSol = H001N2_A454ProyAreSol[0];
					n454ProyAreSol = H001N2_n454ProyAreSol[0];
					A476ProySolPor = H001N2_A476ProySolPor[0];
					n476ProySolPor = H001N2_n476ProySolPor[0];
					A27ProyTipoAreaGraf = H001N2_A27ProyTipoAreaGraf[0];
					n27ProyTipoAreaGraf = H001N2_n27ProyTipoAreaGraf[0];
					A20ProyNom = H001N2_A20ProyNom[0];
					n20ProyNom = H001N2_n20ProyNom[0];
					A455ProyAvance = H001N2_A455ProyAvance[0];
					n455ProyAvance = H001N2_n455ProyAvance[0];
					A25ProyEstado = H001N2_A25ProyEstado[0];
					n25ProyEstado = H001N2_n25ProyEstado[0];
					A23ProyFchRep = H001N2_A23ProyFchRep[0];
					n23ProyFchRep = H001N2_n23ProyFchRep[0];
					A22ProyFchFin = H001N2_A22ProyFchFin[0];
					n22ProyFchFin = H001N2_n22ProyFchFin[0];
					A479ProyOrgCUseApePat = H001N2_A479ProyOrgCUseApePat[0];
					n479ProyOrgCUseApePat = H001N2_n479ProyOrgCUseApePat[0];
					A478ProyOrgCUseNom = H001N2_A478ProyOrgCUseNom[0];
					n478ProyOrgCUseNom = H001N2_n478ProyOrgCUseNom[0];
					A483ProyOrgCUsuNomC = H001N2_A483ProyOrgCUsuNomC[0];
					n483ProyOrgCUsuNomC = H001N2_n483ProyOrgCUsuNomC[0];
					A16ProyId = H001N2_A16ProyId[0];
					A457ProyClie = H001N2_A457ProyClie[0];
					n457ProyClie = H001N2_n457ProyClie[0];
					A454ProyAreSol = H001N2_A454ProyAreSol[0];
					n454ProyAreSol = H001N2_n454ProyAreSol[0];
					A483ProyOrgCUsuNomC = H001N2_A483ProyOrgCUsuNomC[0];
					n483ProyOrgCUsuNomC = H001N2_n483ProyOrgCUsuNomC[0];
					A479ProyOrgCUseApePat = H001N2_A479ProyOrgCUseApePat[0];
					n479ProyOrgCUseApePat = H001N2_n479ProyOrgCUseApePat[0];
					A478ProyOrgCUseNom = H001N2_A478ProyOrgCUseNom[0];
					n478ProyOrgCUseNom = H001N2_n478ProyOrgCUseNom[0];
					// Builds the name and details block. Name, requester, area and client are
					// HTML-encoded, and the last three are upper-cased. The id and the request
					// date (DToC with a "/" separator) are inserted without encoding, and the type
					// text comes from the gxdomaintipoareagraf description.
					A475ProyNomHTML = "<div class=\"Css_act_Descr_Grid\"><div class=\"Css_act_Descr_Grid_Nom\">" + System.Net.WebUtility.HtmlEncode( A20ProyNom) + " " + gxdomaintipoareagraf.getDescription(context,A27ProyTipoAreaGraf) + "</div><div class=\"Css_act_Descr_Grid_Det\">ID:<b>" + A16ProyId + "</b>, Solicitado por <b>" + System.Net.WebUtility.HtmlEncode( StringUtil.Upper( A476ProySolPor)) + "</b> del área <b>" + System.Net.WebUtility.HtmlEncode( StringUtil.Upper( A454ProyAreSol)) + "</b> para el cliente <b>" + System.Net.WebUtility.HtmlEncode( StringUtil.Upper( A457ProyClie)) + "</b> solicitado el <b>" + StringUtil.Trim( context.localUtil.DToC( A28ProyFchSol, 2, "/")) + "</b></div></div>";
					GXt_char1 = A485ProyRespHTML;
					// The responsible-people HTML comes from prc_act_get_responsables_proy for
					// this project id, passed through the temporary GXt_char1.
					new prc_act_get_responsables_proy(context ).execute(  A16ProyId, out  GXt_char1) ;
					A485ProyRespHTML = GXt_char1;
					// The shown end date is the reprogrammed date A23ProyFchRep when it is set,
					// and otherwise the planned end A22ProyFchFin. An unset date compares equal to
					// DateTime.MinValue, so a project with neither date shows MinValue.
					if ( DateTime.MinValue == A23ProyFchRep )
					{
						A469ProyFchFinRep = A22ProyFchFin;
					}
					else if ( ! ( DateTime.MinValue == A23ProyFchRep ) )
					{
						A469ProyFchFinRep = A23ProyFchRep;
					}
					else
					{
						A469ProyFchFinRep = DateTime.MinValue;
					}
					// For codes "1" to "9", "A", "B" and a blank status, the badge is a div
					// coloured with the value from prc_get_color_estado. It is labelled with the
					// gxdomainestadoproyecto description of the same code.
					if ( StringUtil.StrCmp(A25ProyEstado, "1") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + ";\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "2") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + ";\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "3") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + ";\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "A") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + ";\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "B") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + ";\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "4") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + ";\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "5") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + ";\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "6") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + " ;\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "7") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + " ;\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "8") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + ";\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "9") == 0 )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + ";\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else if ( String.IsNullOrEmpty(StringUtil.RTrim( A25ProyEstado)) )
					{
						GXt_char1 = A464ProyEstadoHTML;
						new prc_get_color_estado(context ).execute(  A25ProyEstado, out  GXt_char1) ;
						A464ProyEstadoHTML = "<div Class=\"css_act_est_proy\" style=\"color: #" + GXt_char1 + ";\">" + gxdomainestadoproyecto.getDescription(context,A25ProyEstado) + "</div>";
					}
					else
					{
						// Any other status code gets an empty badge string.
						A464ProyEstadoHTML = "";
					}
					// The progress value A455ProyAvance is formatted to at most 3 digits and
					// trimmed. It is used three times: as aria-valuenow, as the bar width
					// percentage and as the screen-reader text. For example, 45 gives
					// aria-valuenow="45", width:45% and "45%".
					A456ProyAvancHTML = "<div class=\"progress\"><div class=\"progress-bar progress-bar-green\" role=\"progressbar\" aria-valuenow=\"" + StringUtil.Trim( StringUtil.Str( (decimal)(A455ProyAvance), 3, 0)) + "\" aria-valuemin=\"0\" aria-valuemax=\"100\" style=\"width:" + StringUtil.Trim( StringUtil.Str( (decimal)(A455ProyAvance), 3, 0)) + "%\"><span class=\"sr-only\">" + StringUtil.Trim( StringUtil.Str( (decimal)(A455ProyAvance), 3, 0)) + "%</span></div></div>";
					// The initials are the first character of the given name plus the first
					// character of the paternal surname. StringUtil.Substring is 1-based here, so
					// "Abc" and "Def" give "AD". An empty name part adds nothing. The value is
					// also pushed to the client through AssignAttri.
					A482ProyOrgCUsuIniciales = StringUtil.Substring( A478ProyOrgCUseNom, 1, 1) + StringUtil.Substring( A479ProyOrgCUseApePat, 1, 1);
					AssignAttri("", false, "A482ProyOrgCUsuIniciales", A482ProyOrgCUsuIniciales);
					// The member badge shows the initials, with the full name as its tooltip; both
					// are HTML-encoded.
					A487ProyResponsableHTML = "<div class=\"css_act_miembro\" title=\"" + System.Net.WebUtility.HtmlEncode( A483ProyOrgCUsuNomC) + "\">" + System.Net.WebUtility.HtmlEncode( A482ProyOrgCUsuIniciales) + "</div>";
					// E221N2 sees the row only after every derived HTML value is set. readNext
					// then advances cursor 0 for the next loop test.
					E221N2 ();
					pr_default.readNext(0);
				}
				// GRID_nEOF is 1 only if the cursor ran out of rows. The query fetched one row
				// past the page, so a full page with more data behind it leaves GRID_nEOF at 0,
				// and subgrid_nextpage reads that to decide whether it may advance. The value is
				// also written to a hidden field.
				GRID_nEOF = (short)(((pr_default.getStatus(0) == 101) ? 1 : 0));
				GxWebStd.gx_hidden_field( context, "GRID_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nEOF), 1, 0, ".", "")));
				// The cursor is closed before WB1N0 writes the grid's closing output, with wbEnd
				// marking grid 120.
				pr_default.close(0);
				wbEnd = 120;
				WB1N0( ) ;
			}
			bGXsfl_120_Refreshing = true;
		}

	   /// <summary>
	   /// Writes hidden fields named gxhash_&lt;FIELD&gt;_&lt;row suffix&gt;, each holding a
	   /// GetSecureSignedToken value for the current row. The values are the id, the name, total
	   /// hours (mask ZZZZZZZZZZZZZZZ9.9) and the period total (mask ZZZ9). sGXsfl_120_idx must
	   /// already point at the row being written.
	   /// </summary>
	   protected void send_integrity_lvl_hashes1N2( )
		{
			GxWebStd.gx_hidden_field( context, "gxhash_PROYID"+"_"+sGXsfl_120_idx, GetSecureSignedToken( sGXsfl_120_idx, StringUtil.RTrim( context.localUtil.Format( A16ProyId, "")), context));
			GxWebStd.gx_hidden_field( context, "gxhash_PROYNOM"+"_"+sGXsfl_120_idx, GetSecureSignedToken( sGXsfl_120_idx, StringUtil.RTrim( context.localUtil.Format( A20ProyNom, "")), context));
			GxWebStd.gx_hidden_field( context, "gxhash_PROYHORTOT"+"_"+sGXsfl_120_idx, GetSecureSignedToken( sGXsfl_120_idx, context.localUtil.Format( A473ProyHorTot, "ZZZZZZZZZZZZZZZ9.9"), context));
			GxWebStd.gx_hidden_field( context, "gxhash_PROYPERTOT"+"_"+sGXsfl_120_idx, GetSecureSignedToken( sGXsfl_120_idx, context.localUtil.Format( (decimal)(A484ProyPerTot), "ZZZ9"), context));
		}

		/// <summary>
		/// Returns the page count, which is the record count divided by the page size, rounded up.
		/// With 10 per page, 25 records gives 25 % 10 = 5, which is not 0, so the result is 2 + 1 =
		/// 3; 20 records gives exactly 2. This also reruns the count query each time.
		/// </summary>
		protected int subGrid_fnc_Pagecount( )
		{
			GRID_nRecordCount = subGrid_fnc_Recordcount( );
			if ( ((int)((GRID_nRecordCount) % (subGrid_fnc_Recordsperpage( )))) == 0 )
			{
				return (int)(NumberUtil.Int( (long)(Convert.ToDecimal(GRID_nRecordCount) / (decimal)(subGrid_fnc_Recordsperpage( )))));
			}
			return (int)(NumberUtil.Int( (long)(Convert.ToDecimal(GRID_nRecordCount) / (decimal)(subGrid_fnc_Recordsperpage( )))) + 1);
		}

		/// <summary>
		/// Runs count cursor 1 with the same dynamic parameters, name pattern and date bounds as
		/// the page query, but with no paging values. It returns the single count read from
		/// H001N3_AGRID_nRecordCount and also stores it in GRID_nRecordCount.
		/// </summary>
		protected int subGrid_fnc_Recordcount( )
		{
			/* Using cursor H001N3 */
			pr_default.dynParam(1, new Object[]{ new Object[]{
													A19ProyResponsable ,
													AV30ProyResponsable ,
													A25ProyEstado ,
													AV27ProyEstado ,
													A26ProyTipo ,
													AV31ProyTipo ,
													A24ProyPrioridad ,
													AV29ProyPrioridad ,
													A16ProyId ,
													AV20CProyId ,
													A27ProyTipoAreaGraf ,
													AV32ProyTipoAreaGraf ,
													AV28ProyNom ,
													AV30ProyResponsable.Count ,
													AV27ProyEstado.Count ,
													AV31ProyTipo.Count ,
													AV5desde_ProyFchSol ,
													AV23hasta_ProyFchSol ,
													AV42desde_ProyFchFin ,
													AV43hasta_ProyFchFin ,
													AV29ProyPrioridad.Count ,
													AV33RProyUsu.Count ,
													AV32ProyTipoAreaGraf.Count ,
													A20ProyNom ,
													A458ProyDes ,
													A457ProyClie ,
													A454ProyAreSol ,
													A476ProySolPor ,
													A28ProyFchSol ,
													A22ProyFchFin ,
													A23ProyFchRep ,
													A21ProyEstReg ,
													AV47F_ProyFchSol } ,
													new int[]{
													7, 10, 7, 10, 7, 10, 2, 10, 7, 7, 10, 7, 3, 3, 3, 8, 8, 8, 8, 3, 3, 3, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 8, 10, 8, 10, 8, 10, 7, 10, 8
													}
			} ) ;
			// The name filter gets the same trailing-"%" prefix pattern as in RF1N2, so the count
			// and the rows shown filter names identically.
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			lV28ProyNom = StringUtil.Concat( StringUtil.RTrim( AV28ProyNom), "%", "");
			/* Using cursor H001N3 */
			pr_default.execute(1, new Object[] {AV47F_ProyFchSol, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, lV28ProyNom, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV42desde_ProyFchFin, AV42desde_ProyFchFin, AV43hasta_ProyFchFin, AV43hasta_ProyFchFin});
			GRID_nRecordCount = H001N3_AGRID_nRecordCount[0];
			pr_default.close(1);
			return (int)(GRID_nRecordCount) ;
		}

		/// <summary>
		/// A positive subGrid_Rows is the page size. Otherwise the result is -1, which stands for
		/// no paging, and RF1N2 then reads up to its 10000-row cap.
		/// </summary>
		protected int subGrid_fnc_Recordsperpage( )
		{
			if ( subGrid_Rows > 0 )
			{
				return subGrid_Rows*1 ;
			}
			else
			{
				return (int)(-1) ;
			}
		}

		/// <summary>
		/// Returns the 1-based current page. A first record of 20 with 10 per page gives 20 / 10 =
		/// 2, plus 1, so page 3.
		/// </summary>
		protected int subGrid_fnc_Currentpage( )
		{
			return (int)(NumberUtil.Int( (long)(Convert.ToDecimal(GRID_nFirstRecordOnPage) / (decimal)(subGrid_fnc_Recordsperpage( )))) + 1);
		}

		/// <summary>
		/// Jumps to offset 0. Like the other navigation methods, it stores the offset in the hidden
		/// GRID_nFirstRecordOnPage field, refreshes only in full Ajax mode, then sends the footer
		/// hashes. It always returns 0.
		/// </summary>
		protected short subgrid_firstpage( )
		{
			GRID_nFirstRecordOnPage = 0;
			GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
			if ( isFullAjaxMode( ) )
			{
				gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV42desde_ProyFchFin, AV43hasta_ProyFchFin, AV47F_ProyFchSol, AV25PageActual, AV14ChosenDataResponsable, AV15ChosenDataResponsableD, AV13ChosenDataPrioridad, AV16ChosenDataTipo, AV11ChosenDataDivision, AV12ChosenDataEstados) ;
			}
			send_integrity_footer_hashes( ) ;
			return 0 ;
		}

		/// <summary>
		/// Advances one page only if there are at least a page of records and the last render left
		/// GRID_nEOF at 0; otherwise it returns 2 and keeps the offset. Moving from offset 10 at 10
		/// per page gives 20. After the refresh it returns 0, or 2 if that refresh reached the end
		/// of the rows.
		/// </summary>
		protected short subgrid_nextpage( )
		{
			GRID_nRecordCount = subGrid_fnc_Recordcount( );
			if ( ( GRID_nRecordCount >= subGrid_fnc_Recordsperpage( ) ) && ( GRID_nEOF == 0 ) )
			{
				GRID_nFirstRecordOnPage = (long)(GRID_nFirstRecordOnPage+subGrid_fnc_Recordsperpage( ));
			}
			else
			{
				return 2;
			}
			GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
			// Of the navigation methods here, only this one also puts the new offset on the grid
			// container as an object property.
			GridContainer.AddObjectProperty("GRID_nFirstRecordOnPage", GRID_nFirstRecordOnPage);
			if ( isFullAjaxMode( ) )
			{
				gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV42desde_ProyFchFin, AV43hasta_ProyFchFin, AV47F_ProyFchSol, AV25PageActual, AV14ChosenDataResponsable, AV15ChosenDataResponsableD, AV13ChosenDataPrioridad, AV16ChosenDataTipo, AV11ChosenDataDivision, AV12ChosenDataEstados) ;
			}
			send_integrity_footer_hashes( ) ;
			return (short)(((GRID_nEOF==0) ? 0 : 2)) ;
		}

		/// <summary>
		/// Steps back one page. An offset below one page means the grid is already on the first
		/// page, so the method returns 2 and leaves the offset as it is. For example, 20 becomes 10
		/// at 10 per page, while 5 returns 2.
		/// </summary>
		protected short subgrid_previouspage( )
		{
			if ( GRID_nFirstRecordOnPage >= subGrid_fnc_Recordsperpage( ) )
			{
				GRID_nFirstRecordOnPage = (long)(GRID_nFirstRecordOnPage-subGrid_fnc_Recordsperpage( ));
			}
			else
			{
				return 2;
			}
			GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
			if ( isFullAjaxMode( ) )
			{
				gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV42desde_ProyFchFin, AV43hasta_ProyFchFin, AV47F_ProyFchSol, AV25PageActual, AV14ChosenDataResponsable, AV15ChosenDataResponsableD, AV13ChosenDataPrioridad, AV16ChosenDataTipo, AV11ChosenDataDivision, AV12ChosenDataEstados) ;
			}
			send_integrity_footer_hashes( ) ;
			return 0 ;
		}

		/// <summary>
		/// Sets the last page's offset from a fresh count. With 10 per page, 25 records gives 25 -
		/// 5 = 20, and 30 records gives 30 - 10 = 20. Ten or fewer records give offset 0.
		/// </summary>
		protected short subgrid_lastpage( )
		{
			GRID_nRecordCount = subGrid_fnc_Recordcount( );
			if ( GRID_nRecordCount > subGrid_fnc_Recordsperpage( ) )
			{
				if ( ((int)((GRID_nRecordCount) % (subGrid_fnc_Recordsperpage( )))) == 0 )
				{
					GRID_nFirstRecordOnPage = (long)(GRID_nRecordCount-subGrid_fnc_Recordsperpage( ));
				}
				else
				{
					GRID_nFirstRecordOnPage = (long)(GRID_nRecordCount-((int)((GRID_nRecordCount) % (subGrid_fnc_Recordsperpage( )))));
				}
			}
			else
			{
				GRID_nFirstRecordOnPage = 0;
			}
			GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
			if ( isFullAjaxMode( ) )
			{
				gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV42desde_ProyFchFin, AV43hasta_ProyFchFin, AV47F_ProyFchSol, AV25PageActual, AV14ChosenDataResponsable, AV15ChosenDataResponsableD, AV13ChosenDataPrioridad, AV16ChosenDataTipo, AV11ChosenDataDivision, AV12ChosenDataEstados) ;
			}
			send_integrity_footer_hashes( ) ;
			return 0 ;
		}

		/// <summary>
		/// Page n starts at (n - 1) times the page size, so page 3 at 10 per page starts at offset
		/// 20. A page number of 0 or less goes to offset 0, and no upper bound is checked against
		/// the record count.
		/// </summary>
		protected int subgrid_gotopage( int nPageNo )
		{
			if ( nPageNo > 0 )
			{
				GRID_nFirstRecordOnPage = (long)(subGrid_fnc_Recordsperpage( )*(nPageNo-1));
			}
			else
			{
				GRID_nFirstRecordOnPage = 0;
			}
			GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
			if ( isFullAjaxMode( ) )
			{
				gxgrGrid_refresh( subGrid_Rows, AV28ProyNom, AV5desde_ProyFchSol, AV23hasta_ProyFchSol, AV42desde_ProyFchFin, AV43hasta_ProyFchFin, AV47F_ProyFchSol, AV25PageActual, AV14ChosenDataResponsable, AV15ChosenDataResponsableD, AV13ChosenDataPrioridad, AV16ChosenDataTipo, AV11ChosenDataDivision, AV12ChosenDataEstados) ;
			}
			send_integrity_footer_hashes( ) ;
			return 0 ;
		}

		/// <summary>
		/// Sets the program name and description and pushes both to the client with AssignAttri
		/// before the page starts. It also clears the context error code.
		/// </summary>
		protected void before_start_formulas( )
		{
			AV51Pgmname = "wbp_act_proyectos";
			AssignAttri("", false, "AV51Pgmname", AV51Pgmname);
			AV50Pgmdesc = "Proyectos (Lista)";
			AssignAttri("", false, "AV50Pgmdesc", AV50Pgmdesc);
			context.Gx_err = 0;
		}

   }
}
