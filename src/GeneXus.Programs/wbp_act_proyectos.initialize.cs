/*
 * Gives the project list page its starting state before any request data is read. Text fields
 * start as empty strings, date filters and row dates start at DateTime.MinValue, and filter and
 * dropdown lists start as empty collections tied to the request context. One-element arrays are
 * created as fetch buffers and handed in a fixed order to the data store provider, which fills
 * them when the page's two cursors are read. The web components start as null components, the
 * program name and description are set, and the context error code is cleared, so each request
 * starts from the same values.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using System.Xml.Serialization;
using GeneXus.Reports;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
   public partial class wbp_act_proyectos : GXDataArea
   {
      /// <summary>
      /// Overrides the page base class hook and only assigns fields, without reading the request or
      /// the database; those steps happen later and rely on the objects created here, such as the
      /// grid, buffers and provider, not being null.
      /// </summary>
      public override void initialize( )
      {
         // The six dropdown attribute strings start empty, so no dropdown carries an attribute
         // until later code assigns one.
         Chosenresponsable_Attribute = "";
         Chosenresponsabled_Attribute = "";
         Chosenprioridad_Attribute = "";
         Chosentipo_Attribute = "";
         Chosendivision_Attribute = "";
         Chosenestado_Attribute = "";
         gxfirstwebparm = "";
         gxfirstwebparm_bkp = "";
         AV28ProyNom = "";
         // The request and end date ranges start at DateTime.MinValue, the value these fields hold
         // when no date has been entered, so an unset range is not read as a real date.
         AV5desde_ProyFchSol = DateTime.MinValue;
         AV23hasta_ProyFchSol = DateTime.MinValue;
         AV42desde_ProyFchFin = DateTime.MinValue;
         AV43hasta_ProyFchFin = DateTime.MinValue;
         AV47F_ProyFchSol = DateTime.MinValue;
         // Each dropdown's item list is created empty against the current context; later code adds
         // items before the lists are used.
         AV14ChosenDataResponsable = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
         AV15ChosenDataResponsableD = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
         AV13ChosenDataPrioridad = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
         AV16ChosenDataTipo = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
         AV11ChosenDataDivision = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
         AV12ChosenDataEstados = new GXBaseCollection<SdtSdtChosen_SdtChosenItem>( context, "SdtChosenItem", "Intranetu8");
         sDynURL = "";
         FormProcess = "";
         bodyStyle = "";
         GXKey = "";
         // The multi-select filter lists start empty; the priority filter holds short values,
         // while the others hold strings.
         AV27ProyEstado = new GxSimpleCollection<string>();
         AV31ProyTipo = new GxSimpleCollection<string>();
         AV29ProyPrioridad = new GxSimpleCollection<short>();
         AV32ProyTipoAreaGraf = new GxSimpleCollection<string>();
         AV30ProyResponsable = new GxSimpleCollection<string>();
         AV33RProyUsu = new GxSimpleCollection<string>();
         A476ProySolPor = "";
         A454ProyAreSol = "";
         A457ProyClie = "";
         // The fields for the current project row start at empty or MinValue values, so nothing
         // from an earlier row is carried over before a fetch refills them.
         A28ProyFchSol = DateTime.MinValue;
         A22ProyFchFin = DateTime.MinValue;
         A23ProyFchRep = DateTime.MinValue;
         A478ProyOrgCUseNom = "";
         A479ProyOrgCUseApePat = "";
         A482ProyOrgCUsuIniciales = "";
         A483ProyOrgCUsuNomC = "";
         GX_FocusControl = "";
         Form = new GXWebForm();
         sPrefix = "";
         lblTxttitulo_Jsonclick = "";
         TempTags = "";
         lblTextblockpaginado_Jsonclick = "";
         // The grid container and its column object are created here, and rows are built later
         // through them.
         GridContainer = new GXWebGrid( context);
         sStyleString = "";
         subGrid_Linesclass = "";
         GridColumn = new GXWebColumn();
         A16ProyId = "";
         lblTextblock5_Jsonclick = "";
         // Each web component name and its Old counterpart both start empty, so they begin equal.
         WebComp_Component1_Component = "";
         OldComponent1 = "";
         WebComp_Wc_Component = "";
         OldWc = "";
         lblHtml_script_Jsonclick = "";
         lblText_html_Jsonclick = "";
         sEvt = "";
         EvtGridId = "";
         EvtRowId = "";
         sEvtType = "";
         AV51Pgmname = "";
         AV50Pgmdesc = "";
         scmdbuf = "";
         lV28ProyNom = "";
         A19ProyResponsable = "";
         A20ProyNom = "";
         A475ProyNomHTML = "";
         A456ProyAvancHTML = "";
         A26ProyTipo = "";
         A464ProyEstadoHTML = "";
         A25ProyEstado = "";
         A21ProyEstReg = "";
         A27ProyTipoAreaGraf = "";
         A469ProyFchFinRep = DateTime.MinValue;
         A487ProyResponsableHTML = "";
         A485ProyRespHTML = "";
         // The project id list starts empty.
         AV20CProyId = new GxSimpleCollection<string>();
         A458ProyDes = "";
         // Fetch buffers for the first cursor: each column value has a one-element array and, for
         // every column except the project id at the end, a matching bool array flag that starts
         // false.
         H001N2_A18ProyClieId = new long[1] ;
         H001N2_n18ProyClieId = new bool[] {false} ;
         H001N2_A17ProyAreSolId = new long[1] ;
         H001N2_n17ProyAreSolId = new bool[] {false} ;
         H001N2_A19ProyResponsable = new string[] {""} ;
         H001N2_n19ProyResponsable = new bool[] {false} ;
         H001N2_A458ProyDes = new string[] {""} ;
         H001N2_n458ProyDes = new bool[] {false} ;
         H001N2_A484ProyPerTot = new short[1] ;
         H001N2_n484ProyPerTot = new bool[] {false} ;
         H001N2_A473ProyHorTot = new decimal[1] ;
         H001N2_n473ProyHorTot = new bool[] {false} ;
         H001N2_A21ProyEstReg = new string[] {""} ;
         H001N2_n21ProyEstReg = new bool[] {false} ;
         H001N2_A26ProyTipo = new string[] {""} ;
         H001N2_n26ProyTipo = new bool[] {false} ;
         H001N2_A24ProyPrioridad = new short[1] ;
         H001N2_n24ProyPrioridad = new bool[] {false} ;
         // Date buffers start at DateTime.MinValue, like the page's own date fields.
         H001N2_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
         H001N2_n28ProyFchSol = new bool[] {false} ;
         H001N2_A457ProyClie = new string[] {""} ;
         H001N2_n457ProyClie = new bool[] {false} ;
         H001N2_A454ProyAreSol = new string[] {""} ;
         H001N2_n454ProyAreSol = new bool[] {false} ;
         H001N2_A476ProySolPor = new string[] {""} ;
         H001N2_n476ProySolPor = new bool[] {false} ;
         H001N2_A27ProyTipoAreaGraf = new string[] {""} ;
         H001N2_n27ProyTipoAreaGraf = new bool[] {false} ;
         H001N2_A20ProyNom = new string[] {""} ;
         H001N2_n20ProyNom = new bool[] {false} ;
         H001N2_A455ProyAvance = new short[1] ;
         H001N2_n455ProyAvance = new bool[] {false} ;
         H001N2_A25ProyEstado = new string[] {""} ;
         H001N2_n25ProyEstado = new bool[] {false} ;
         H001N2_A23ProyFchRep = new DateTime[] {DateTime.MinValue} ;
         H001N2_n23ProyFchRep = new bool[] {false} ;
         H001N2_A22ProyFchFin = new DateTime[] {DateTime.MinValue} ;
         H001N2_n22ProyFchFin = new bool[] {false} ;
         H001N2_A479ProyOrgCUseApePat = new string[] {""} ;
         H001N2_n479ProyOrgCUseApePat = new bool[] {false} ;
         H001N2_A478ProyOrgCUseNom = new string[] {""} ;
         H001N2_n478ProyOrgCUseNom = new bool[] {false} ;
         H001N2_A483ProyOrgCUsuNomC = new string[] {""} ;
         H001N2_n483ProyOrgCUsuNomC = new bool[] {false} ;
         H001N2_A16ProyId = new string[] {""} ;
         // The second cursor has a single buffer, a one-element long array that receives the grid
         // record count.
         H001N3_AGRID_nRecordCount = new long[1] ;
         // The session comes from the current context, and the HTTP request wrapper is built on
         // that same context.
         AV41WEBSESSION = context.GetSession();
         AV6HttpRequest = new GxHttpRequest( context);
         GXt_char1 = "";
         // The collections with GXt_ names are working objects of the same types as the page's own
         // lists, created empty so they are never null when first used.
         AV36sdt_responsables_proyectos = new GXBaseCollection<Sdtsdt_responsables_proyectos>( context, "sdt_responsables_proyectos", "Intranetu8");
         GXt_objcol_Sdtsdt_responsables_proyectos2 = new GXBaseCollection<Sdtsdt_responsables_proyectos>( context, "sdt_responsables_proyectos", "Intranetu8");
         // The Excel, responsible and dropdown item objects are created against the context, ready
         // for values to be set later.
         AV34SDT_EXCEL = new SdtSDT_EXCEL(context);
         AV7AActDes = "";
         AV8AActUsu = "";
         AV9AActUsuNom = "";
         AV22FileName = "";
         AV44textopagina = "";
         AV46textopagina2 = "";
         AV52GXV1 = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8");
         AV35SDT_RESPONSABLE = new SdtSDT_RESPONSABLE(context);
         AV17ChosenItem = new SdtSdtChosen_SdtChosenItem(context);
         AV54GXV3 = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8");
         GXt_objcol_SdtSDT_RESPONSABLE3 = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8");
         AV56GXV5 = new GxSimpleCollection<short>();
         AV58GXV7 = new GxSimpleCollection<string>();
         AV37Tipo_Proyecto = "";
         AV60GXV9 = new GxSimpleCollection<string>();
         AV21EstadoProyecto = "";
         AV62GXV11 = new GxSimpleCollection<string>();
         AV38TipoAreaGraf = "";
         // The dropdown result object and its item object start as new empty instances.
         AV18ChosenResult = new SdtSdtChosenResult(context);
         AV19ChosenResultItem = new SdtSdtChosenResultItem(context);
         GXt_objcol_svchar4 = new GxSimpleCollection<string>();
         GridRow = new GXWebRow();
         ClassString = "";
         StyleString = "";
         bttPageprimera_Jsonclick = "";
         bttPageanterior_Jsonclick = "";
         lblTextpaginado_Jsonclick = "";
         bttPagesiguiente_Jsonclick = "";
         bttPageultima_Jsonclick = "";
         lblBtnadicionar_Jsonclick = "";
         lblBtneditar_Jsonclick = "";
         lblBtneliminar_Jsonclick = "";
         lblBtnresponsable_Jsonclick = "";
         lblBtnexcel_Jsonclick = "";
         lblBtntareas_Jsonclick = "";
         lblTextblock4_Jsonclick = "";
         // Each dropdown user control is created here next to the label click string that comes
         // before it, so all six exist before the page is drawn.
         ucChosendivision = new GXUserControl();
         lblTextblock3_Jsonclick = "";
         ucChosenestado = new GXUserControl();
         lblTextblock2_Jsonclick = "";
         ucChosentipo = new GXUserControl();
         lblTextblock1_Jsonclick = "";
         ucChosenprioridad = new GXUserControl();
         lblTextblock6_Jsonclick = "";
         ucChosenresponsabled = new GXUserControl();
         lblTextblock7_Jsonclick = "";
         ucChosenresponsable = new GXUserControl();
         lblBtnbuscar_Jsonclick = "";
         // Two separate message lists are created, so their messages stay apart.
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         ROClassString = "";
         GXCCtl = "";
         // The outer array has one inner array per cursor, in cursor order. The first holds 45
         // buffers, value and flag pairs ending with the project id, and the second holds the
         // count buffer. The position of each buffer is what places each fetched column into it,
         // so reordering or dropping an entry shifts every buffer after it.
         pr_default = new DataStoreProvider(context, new wbp_act_proyectos__default(),
            new Object[][] {
                new Object[] {
               H001N2_A18ProyClieId, H001N2_n18ProyClieId, H001N2_A17ProyAreSolId, H001N2_n17ProyAreSolId, H001N2_A19ProyResponsable, H001N2_n19ProyResponsable, H001N2_A458ProyDes, H001N2_n458ProyDes, H001N2_A484ProyPerTot, H001N2_n484ProyPerTot,
               H001N2_A473ProyHorTot, H001N2_n473ProyHorTot, H001N2_A21ProyEstReg, H001N2_n21ProyEstReg, H001N2_A26ProyTipo, H001N2_n26ProyTipo, H001N2_A24ProyPrioridad, H001N2_n24ProyPrioridad, H001N2_A28ProyFchSol, H001N2_n28ProyFchSol,
               H001N2_A457ProyClie, H001N2_n457ProyClie, H001N2_A454ProyAreSol, H001N2_n454ProyAreSol, H001N2_A476ProySolPor, H001N2_n476ProySolPor, H001N2_A27ProyTipoAreaGraf, H001N2_n27ProyTipoAreaGraf, H001N2_A20ProyNom, H001N2_n20ProyNom,
               H001N2_A455ProyAvance, H001N2_n455ProyAvance, H001N2_A25ProyEstado, H001N2_n25ProyEstado, H001N2_A23ProyFchRep, H001N2_n23ProyFchRep, H001N2_A22ProyFchFin, H001N2_n22ProyFchFin, H001N2_A479ProyOrgCUseApePat, H001N2_n479ProyOrgCUseApePat,
               H001N2_A478ProyOrgCUseNom, H001N2_n478ProyOrgCUseNom, H001N2_A483ProyOrgCUsuNomC, H001N2_n483ProyOrgCUsuNomC, H001N2_A16ProyId
               }
               , new Object[] {
               H001N3_AGRID_nRecordCount
               }
            }
         );
         // Both web component slots start as null components, so code that reaches them before a
         // real component is loaded still has an object to call.
         WebComp_Component1 = new GeneXus.Http.GXNullWebComponent();
         WebComp_Wc = new GeneXus.Http.GXNullWebComponent();
         /* GeneXus formulas. */
         AV51Pgmname = "wbp_act_proyectos";
         // The program name and the description shown for the page are assigned here as constants.
         AV50Pgmdesc = "Proyectos (Lista)";
         AV51Pgmname = "wbp_act_proyectos";
         AV50Pgmdesc = "Proyectos (Lista)";
         // The context error code is reset to 0, so an error set before this call does not carry
         // into the rest of the request.
         context.Gx_err = 0;
      }

   }

}
