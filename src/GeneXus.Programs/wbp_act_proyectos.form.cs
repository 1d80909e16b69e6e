/*
 * Renders the outer HTML shell of a project list page: the head with title, base URL, styles and
 * scripts, the opening body and MAINFORM tags, a wrapper around the body content, and, on close,
 * the hidden fields the page posts back. RenderHtmlOpenForm writes everything up to the open form,
 * RenderHtmlContent wraps the markup produced by WE1N2, and RenderHtmlCloseForm emits the hidden
 * state and the closing tag. The fields are shared state: the AV filter variables, the A row
 * attributes, the grid paging counters and the chosen-widget collections are all serialized by
 * SendCloseFormHiddens. For SPA requests, output is switched on and off so that only some parts of
 * this shell are written.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.XML;
using GeneXus.Encryption;
namespace GeneXus.Programs
{
	public partial class wbp_act_proyectos : GXDataArea
	{
		/// <summary>
		/// Builds the page head and opens the body and form. The enableOutput and disableOutput
		/// pairs decide which parts a SPA request actually writes.
		/// </summary>
		public override void RenderHtmlOpenForm( )
		{
			// On a SPA request, output is turned on only around the title, so a partial page still
			// carries the form caption.
			if ( this.context.isSpaRequest( ) )
			{
				this.enableOutput();
			}
			this.context.WriteHtmlText( "<title>") ;
			this.context.SendWebValue( Form.Caption ) ;
			this.context.WriteHtmlTextNl( "</title>") ;
			if ( this.context.isSpaRequest( ) )
			{
				this.disableOutput();
			}
			// A BASE tag is written only when sDynURL is non-empty; without it, relative links
			// resolve against the request URL.
			if ( StringUtil.Len( sDynURL) > 0 )
			{
				this.context.WriteHtmlText( "<BASE href=\""+sDynURL+"\" />") ;
			}
			this.define_styles( ) ;
			// Master page styles are skipped when nGXWrapped is 1.
			if ( nGXWrapped != 1 )
			{
				this.MasterPageObj.master_styles();
			}
			// json2.js is added only for browser type 1 or 5 whose version string equals "7.0"
			// exactly; a version such as "7.0.1" fails the comparison.
			if ( ( this.context.GetBrowserType( ) == 1 ) || ( this.context.GetBrowserType( ) == 5 ) )
			{
				if ( StringUtil.StrCmp(this.context.GetBrowserVersion( ), "7.0") == 0 )
				{
					this.context.AddJavascriptSource("json2.js", "?"+context.GetBuildNumber( 139369), false, true);
				}
			}
			// The build number from GetBuildNumber is appended as a query string, so each script
			// URL changes whenever that value changes.
			context.AddJavascriptSource("jquery.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("gxcfg.js", "?20208610353913", false, true);
			// For SPA requests, this block is written with output on: the calendar, jQuery and
			// Chosen scripts, the raw header HTML and the header close.
			if ( this.context.isSpaRequest( ) )
			{
				this.enableOutput();
			}
			context.AddJavascriptSource("calendar.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("calendar-setup.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("calendar-es.js", "?"+context.GetBuildNumber( 139369), false, true);
			context.AddJavascriptSource("Shared/jquery/jquery-1.6.2.min.js", "", false, true);
			context.AddJavascriptSource("Shared/jquery/jquery-1.6.2.min.js", "", false, true);
			context.AddJavascriptSource("Shared/jquery/jquery-1.6.2.min.js", "", false, true);
			context.AddJavascriptSource("Shared/jquery/jquery-1.6.2.min.js", "", false, true);
			context.AddJavascriptSource("Shared/jquery/jquery-1.6.2.min.js", "", false, true);
			context.AddJavascriptSource("Shared/jquery/jquery-1.6.2.min.js", "", false, true);
			context.AddJavascriptSource("Chosen/ChosenRender.js", "", false, true);
			context.AddJavascriptSource("Chosen/ChosenRender.js", "", false, true);
			context.AddJavascriptSource("Chosen/ChosenRender.js", "", false, true);
			context.AddJavascriptSource("Chosen/ChosenRender.js", "", false, true);
			context.AddJavascriptSource("Chosen/ChosenRender.js", "", false, true);
			context.AddJavascriptSource("Chosen/ChosenRender.js", "", false, true);
			// Form.Headerrawhtml is written verbatim, just before the head is closed.
			this.context.WriteHtmlText( Form.Headerrawhtml) ;
			context.CloseHtmlHeader();
			if ( this.context.isSpaRequest( ) )
			{
				this.disableOutput();
			}
			// The data-HasEnter flag is false, which matches HasEnterEvent returning false.
			FormProcess = " data-HasEnter=\"false\" data-Skiponenter=\"false\"";
			this.context.WriteHtmlText( "<body ") ;
			// The body style is built from the form's back and text colors, for example
			// "background-color:#FFFFFF;color:#000000;".
			bodyStyle = "background-color:" + context.BuildHTMLColor( Form.Backcolor) + ";color:" + context.BuildHTMLColor( Form.Textcolor) + ";";
			// When nGXWrapped is 0, the body starts fully transparent; nothing in this method
			// restores the opacity.
			if ( nGXWrapped == 0 )
			{
				bodyStyle += "-moz-opacity:0;opacity:0;";
			}
			// A background image is added only when Background still has text after its trailing
			// spaces are trimmed.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Form.Background)) )
			{
				bodyStyle = bodyStyle + " background-image:url(" + context.convertURL( Form.Background) + ")";
			}
			this.context.WriteHtmlText( " "+"class=\"form-horizontal Form\""+" style='"+bodyStyle+"'") ;
			this.context.WriteHtmlText( FormProcess+">") ;
			this.context.skipLines( 1);
			// The form posts back to wbp_act_proyectos.aspx, the same URL that GetSelfLink
			// returns.
			this.context.WriteHtmlTextNl( "<form id=\"MAINFORM\" autocomplete=\"off\" name=\"MAINFORM\" method=\"post\" tabindex=-1  class=\"form-horizontal Form\" data-gx-class=\"form-horizontal Form\" novalidate action=\""+formatLink("wbp_act_proyectos.aspx")+"\">") ;
			// These three event-routing hidden fields always start empty here.
			GxWebStd.gx_hidden_field( this.context, "_EventName", "");
			GxWebStd.gx_hidden_field( this.context, "_EventGridId", "");
			GxWebStd.gx_hidden_field( this.context, "_EventRowId", "");
			// A hidden, disabled submit input is placed first inside the form.
			context.WriteHtmlText( "<input type=\"submit\" title=\"submit\" style=\"display:none\" disabled>") ;
			AssignProp("", false, "FORM", "Class", "form-horizontal Form", true);
			// toggleJsOutput records whether JS output was on before SPA requests switch it off.
			toggleJsOutput = isJsOutputEnabled( );
			if ( context.isSpaRequest( ) )
			{
				disableJsOutput();
			}
		}

		/// <summary>
		/// Decrypts the GX_SESSION_ID cookie with the server key and keeps the result in GXKey.
		/// </summary>
		protected void send_integrity_footer_hashes( )
		{
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey( )) ;
		}

		/// <summary>
		/// Writes the form's hidden state. GXH_v fields hold the current filter values, with dates
		/// in the 99/99/9999 format, and grid counters are written with LTrim so that no padding
		/// remains (a row count of 25 becomes "25").
		/// </summary>
		protected void SendCloseFormHiddens( )
		{
			GxWebStd.gx_hidden_field( this.context, "GXH_vPROYNOM", AV28ProyNom);
			GxWebStd.gx_hidden_field( this.context, "GXH_vDESDE_PROYFCHSOL", context.localUtil.Format(AV5desde_ProyFchSol, "99/99/9999"));
			GxWebStd.gx_hidden_field( this.context, "GXH_vHASTA_PROYFCHSOL", context.localUtil.Format(AV23hasta_ProyFchSol, "99/99/9999"));
			GxWebStd.gx_hidden_field( this.context, "GXH_vDESDE_PROYFCHFIN", context.localUtil.Format(AV42desde_ProyFchFin, "99/99/9999"));
			GxWebStd.gx_hidden_field( this.context, "GXH_vHASTA_PROYFCHFIN", context.localUtil.Format(AV43hasta_ProyFchFin, "99/99/9999"));
			GxWebStd.gx_hidden_field( this.context, "GXH_vF_PROYFCHSOL", context.localUtil.Format(AV47F_ProyFchSol, "99/99/9999"));
			send_integrity_footer_hashes( ) ;
			// nRC_GXsfl_120 is formatted as a whole number of up to 8 digits with no decimals.
			GxWebStd.gx_hidden_field( this.context, "nRC_GXsfl_120", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_GXsfl_120), 8, 0, ".", "")));
			// Each collection goes out one of two ways: an Ajax request assigns it as an attribute
			// in the response, and a full page embeds it as a hidden SDT. The same pattern repeats
			// for every chosen data list and filter collection below.
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vCHOSENDATARESPONSABLE", AV14ChosenDataResponsable);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vCHOSENDATARESPONSABLE", AV14ChosenDataResponsable);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vCHOSENDATARESPONSABLED", AV15ChosenDataResponsableD);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vCHOSENDATARESPONSABLED", AV15ChosenDataResponsableD);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vCHOSENDATAPRIORIDAD", AV13ChosenDataPrioridad);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vCHOSENDATAPRIORIDAD", AV13ChosenDataPrioridad);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vCHOSENDATATIPO", AV16ChosenDataTipo);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vCHOSENDATATIPO", AV16ChosenDataTipo);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vCHOSENDATAESTADOS", AV12ChosenDataEstados);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vCHOSENDATAESTADOS", AV12ChosenDataEstados);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vCHOSENDATADIVISION", AV11ChosenDataDivision);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vCHOSENDATADIVISION", AV11ChosenDataDivision);
			}
			// vPROYESTADO through vRPROYUSU carry the multi-value filter selections, sent the same
			// way as the chosen data lists.
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPROYESTADO", AV27ProyEstado);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPROYESTADO", AV27ProyEstado);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPROYTIPO", AV31ProyTipo);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPROYTIPO", AV31ProyTipo);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPROYPRIORIDAD", AV29ProyPrioridad);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPROYPRIORIDAD", AV29ProyPrioridad);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPROYTIPOAREAGRAF", AV32ProyTipoAreaGraf);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPROYTIPOAREAGRAF", AV32ProyTipoAreaGraf);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vPROYRESPONSABLE", AV30ProyResponsable);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vPROYRESPONSABLE", AV30ProyResponsable);
			}
			if ( context.isAjaxRequest( ) )
			{
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vRPROYUSU", AV33RProyUsu);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vRPROYUSU", AV33RProyUsu);
			}
			// The grid paging state is the first record on the page (up to 15 digits) and the
			// end-of-file flag (a single digit).
			GxWebStd.gx_hidden_field( this.context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
			GxWebStd.gx_hidden_field( this.context, "GRID_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nEOF), 1, 0, ".", "")));
			// Attributes of the current project record; the dates use DToC with a "/" separator.
			GxWebStd.gx_hidden_field( this.context, "PROYSOLPOR", A476ProySolPor);
			GxWebStd.gx_hidden_field( this.context, "PROYARESOL", A454ProyAreSol);
			GxWebStd.gx_hidden_field( this.context, "PROYCLIE", A457ProyClie);
			GxWebStd.gx_hidden_field( this.context, "PROYFCHSOL", context.localUtil.DToC( A28ProyFchSol, 0, "/"));
			// ProyAvance is formatted with up to 3 digits, so 75 becomes "75".
			GxWebStd.gx_hidden_field( this.context, "PROYAVANCE", StringUtil.LTrim( StringUtil.NToC( (decimal)(A455ProyAvance), 3, 0, ".", "")));
			GxWebStd.gx_hidden_field( this.context, "PROYFCHFIN", context.localUtil.DToC( A22ProyFchFin, 0, "/"));
			GxWebStd.gx_hidden_field( this.context, "PROYFCHREP", context.localUtil.DToC( A23ProyFchRep, 0, "/"));
			GxWebStd.gx_hidden_field( this.context, "PROYORGCUSENOM", StringUtil.RTrim( A478ProyOrgCUseNom));
			GxWebStd.gx_hidden_field( this.context, "PROYORGCUSEAPEPAT", StringUtil.RTrim( A479ProyOrgCUseApePat));
			GxWebStd.gx_hidden_field( this.context, "PROYORGCUSUINICIALES", A482ProyOrgCUsuIniciales);
			GxWebStd.gx_hidden_field( this.context, "PROYORGCUSUNOMC", A483ProyOrgCUsuNomC);
			// GRID_Rows carries the grid page size, with up to 6 digits.
			GxWebStd.gx_hidden_field( this.context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
			// For each chosen widget, the hint text and the bound attribute name are sent
			// right-trimmed.
			GxWebStd.gx_hidden_field( this.context, "CHOSENRESPONSABLE_Hinttext", StringUtil.RTrim( Chosenresponsable_Hinttext));
			GxWebStd.gx_hidden_field( this.context, "CHOSENRESPONSABLED_Hinttext", StringUtil.RTrim( Chosenresponsabled_Hinttext));
			GxWebStd.gx_hidden_field( this.context, "CHOSENPRIORIDAD_Hinttext", StringUtil.RTrim( Chosenprioridad_Hinttext));
			GxWebStd.gx_hidden_field( this.context, "CHOSENTIPO_Hinttext", StringUtil.RTrim( Chosentipo_Hinttext));
			GxWebStd.gx_hidden_field( this.context, "CHOSENESTADO_Hinttext", StringUtil.RTrim( Chosenestado_Hinttext));
			GxWebStd.gx_hidden_field( this.context, "CHOSENDIVISION_Hinttext", StringUtil.RTrim( Chosendivision_Hinttext));
			GxWebStd.gx_hidden_field( this.context, "CHOSENRESPONSABLE_Attribute", StringUtil.RTrim( Chosenresponsable_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENRESPONSABLED_Attribute", StringUtil.RTrim( Chosenresponsabled_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENPRIORIDAD_Attribute", StringUtil.RTrim( Chosenprioridad_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENTIPO_Attribute", StringUtil.RTrim( Chosentipo_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENDIVISION_Attribute", StringUtil.RTrim( Chosendivision_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENESTADO_Attribute", StringUtil.RTrim( Chosenestado_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENRESPONSABLE_Attribute", StringUtil.RTrim( Chosenresponsable_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENRESPONSABLED_Attribute", StringUtil.RTrim( Chosenresponsabled_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENPRIORIDAD_Attribute", StringUtil.RTrim( Chosenprioridad_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENTIPO_Attribute", StringUtil.RTrim( Chosentipo_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENDIVISION_Attribute", StringUtil.RTrim( Chosendivision_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENESTADO_Attribute", StringUtil.RTrim( Chosenestado_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENRESPONSABLE_Attribute", StringUtil.RTrim( Chosenresponsable_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENRESPONSABLED_Attribute", StringUtil.RTrim( Chosenresponsabled_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENPRIORIDAD_Attribute", StringUtil.RTrim( Chosenprioridad_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENTIPO_Attribute", StringUtil.RTrim( Chosentipo_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENDIVISION_Attribute", StringUtil.RTrim( Chosendivision_Attribute));
			GxWebStd.gx_hidden_field( this.context, "CHOSENESTADO_Attribute", StringUtil.RTrim( Chosenestado_Attribute));
		}

		/// <summary>
		/// Closes the form. Hidden fields, focus control, Ajax key, security token, components,
		/// server commands and state are all written before the closing tag.
		/// </summary>
		public override void RenderHtmlCloseForm( )
		{
			SendCloseFormHiddens( ) ;
			GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
			SendAjaxEncryptionKey();
			SendSecurityToken(sPrefix);
			SendComponentObjects();
			SendServerCommands();
			SendState();
			// In SPA requests the closing form tag is suppressed, and output is turned back on for
			// the scripts.
			if ( this.context.isSpaRequest( ) )
			{
				this.disableOutput();
			}
			context.WriteHtmlTextNl( "</form>") ;
			if ( this.context.isSpaRequest( ) )
			{
				this.enableOutput();
			}
			include_jscripts( ) ;
			// Each embedded web component adds its scripts only if it has been created.
			if ( WebComp_Component1 != null )
			{
				WebComp_Component1.componentjscripts();
			}
			if ( WebComp_Wc != null )
			{
				WebComp_Wc.componentjscripts();
			}
		}

		/// <summary>
		/// Wraps the body in a gx-ct-body div. The wrapper and body are written only for a normal,
		/// non-Ajax call with no web error.
		/// </summary>
		public override void RenderHtmlContent( )
		{
			// gxajaxcallmode is 1 for Ajax calls and 0 otherwise.
			gxajaxcallmode = (short)(isAjaxCallMode( ) ? 1 : 0);
			if ( ( gxajaxcallmode == 0 ) && ( GxWebError == 0 ) )
			{
				context.WriteHtmlText( "<div") ;
				// A blank Form.Class falls back to "form-horizontal Form". With Class "Form" the
				// result is "gx-ct-body Form-fx".
				GxWebStd.ClassAttribute( context, "gx-ct-body"+" "+ (String.IsNullOrEmpty(StringUtil.RTrim( Form.Class)) ? "form-horizontal Form" : Form.Class) + "-fx");
				context.WriteHtmlText( ">") ;
				WE1N2( ) ;
				context.WriteHtmlText( "</div>") ;
			}
		}

		/// <summary>
		/// Event handling is delegated entirely to EVT1N2.
		/// </summary>
		public override void DispatchEvents( )
		{
			EVT1N2( ) ;
		}

		/// <summary>
		/// The page declares that it has no Enter event.
		/// </summary>
		public override bool HasEnterEvent( )
		{
			return false ;
		}

		/// <summary>
		/// Exposes Form as the GXWebForm that the runtime renders.
		/// </summary>
		public override GXWebForm GetForm( )
		{
			return (GXWebForm)(Form) ;
		}

		/// <summary>
		/// Returns the page's own link, which is also the form's post target.
		/// </summary>
		public override string GetSelfLink( )
		{
			return formatLink("wbp_act_proyectos.aspx") ;
		}

		/// <summary>
		/// The program name is used to identify the page.
		/// </summary>
		public override string GetPgmname( )
		{
			return "wbp_act_proyectos" ;
		}

		/// <summary>
		/// The human-readable description of the page.
		/// </summary>
		public override string GetPgmdesc( )
		{
			return "Proyectos (Lista)" ;
		}

		/// <summary>
		/// The grid end-of-file flag, sent as a single digit in GRID_nEOF.
		/// </summary>
		private short GRID_nEOF ;
		private short GxWebError ;
		private short gxajaxcallmode ;
		private short A455ProyAvance ;
		/// <summary>
		/// Wrapping mode: 1 skips master page styles, and 0 makes the body start transparent.
		/// </summary>
		private short nGXWrapped ;
		/// <summary>
		/// The grid row count, posted as nRC_GXsfl_120.
		/// </summary>
		private int nRC_GXsfl_120 ;
		private int subGrid_Rows ;
		/// <summary>
		/// Index of the first grid record on the current page.
		/// </summary>
		private long GRID_nFirstRecordOnPage ;
		/// <summary>
		/// Attribute names bound to each chosen widget, echoed in hidden fields.
		/// </summary>
		private string Chosenresponsable_Attribute ;
		private string Chosenresponsabled_Attribute ;
		private string Chosenprioridad_Attribute ;
		private string Chosentipo_Attribute ;
		private string Chosendivision_Attribute ;
		private string Chosenestado_Attribute ;
		/// <summary>
		/// The dynamic base URL; when it is empty, no BASE tag is written.
		/// </summary>
		private string sDynURL ;
		private string FormProcess ;
		private string bodyStyle ;
		private string GXKey ;
		private string A478ProyOrgCUseNom ;
		private string A479ProyOrgCUseApePat ;
		private string Chosenresponsable_Hinttext ;
		private string Chosenresponsabled_Hinttext ;
		private string Chosenprioridad_Hinttext ;
		private string Chosentipo_Hinttext ;
		private string Chosenestado_Hinttext ;
		private string Chosendivision_Hinttext ;
		private string GX_FocusControl ;
		private string sPrefix ;
		/// <summary>
		/// Date range filters on request date and finish date, each posted in the 99/99/9999
		/// format.
		/// </summary>
		private DateTime AV5desde_ProyFchSol ;
		private DateTime AV23hasta_ProyFchSol ;
		private DateTime AV42desde_ProyFchFin ;
		private DateTime AV43hasta_ProyFchFin ;
		private DateTime AV47F_ProyFchSol ;
		/// <summary>
		/// Dates of the current project row, posted with DToC.
		/// </summary>
		private DateTime A28ProyFchSol ;
		private DateTime A22ProyFchFin ;
		private DateTime A23ProyFchRep ;
		private bool toggleJsOutput ;
		private string AV28ProyNom ;
		private string A476ProySolPor ;
		private string A454ProyAreSol ;
		private string A457ProyClie ;
		private string A482ProyOrgCUsuIniciales ;
		private string A483ProyOrgCUsuNomC ;
		/// <summary>
		/// The selected priority values, a short collection sent as vPROYPRIORIDAD.
		/// </summary>
		private GxSimpleCollection<short> AV29ProyPrioridad ;
		/// <summary>
		/// Embedded web components whose scripts are included when they are not null.
		/// </summary>
		private GXWebComponent WebComp_Component1 ;
		private GXWebComponent WebComp_Wc ;
		/// <summary>
		/// Multi-value filter selections for state, type, graphics area type, responsible person
		/// and user.
		/// </summary>
		private GxSimpleCollection<string> AV27ProyEstado ;
		private GxSimpleCollection<string> AV31ProyTipo ;
		private GxSimpleCollection<string> AV32ProyTipoAreaGraf ;
		private GxSimpleCollection<string> AV30ProyResponsable ;
		private GxSimpleCollection<string> AV33RProyUsu ;
		/// <summary>
		/// Option lists for the chosen widgets, each serialized as a hidden SDT or an Ajax
		/// attribute.
		/// </summary>
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV14ChosenDataResponsable ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV15ChosenDataResponsableD ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV13ChosenDataPrioridad ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV16ChosenDataTipo ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV11ChosenDataDivision ;
		private GXBaseCollection<SdtSdtChosen_SdtChosenItem> AV12ChosenDataEstados ;
		/// <summary>
		/// The page form whose caption, colors, background, class and raw header HTML drive the
		/// rendering.
		/// </summary>
		private GXWebForm Form ;
	}
}
