/*
 * Sets the starting display state of a page class derived from GXDataArea: the theme, label
 * captions, hint texts, enabled and visible flags, grid styling and row count, and the form's
 * caption and colors. initialize_properties does this work. It first calls init_default_properties
 * so that each control field holds its internal identifier, and then assigns the remaining
 * defaults. For SPA requests, every assignment runs between disableJsOutput and enableJsOutput.
 * SupportAjaxEvent reports that the page handles Ajax events.
 */
namespace GeneXus.Programs {
   public partial class wbp_act_proyectos : GeneXus.Http.GXDataArea
   {
      public override void initialize_properties( )
      {
         // The theme is set before the SPA check and before any control property, so it applies
         // whatever kind of request arrives.
         context.SetDefaultTheme("TemaAdminLTE");
         // The SPA check appears twice, here and at the end, so the disable and enable calls stay
         // paired. An early return placed between them would leave JS output disabled for the rest
         // of the request.
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         // Internal names are assigned first, so every control field already carries its
         // identifier when the captions and flags below are set.
         init_default_properties();
         // Every Jsonclick field starts as an empty string, and none is given a value here.
         edtProyRespHTML_Jsonclick = "";
         edtProyResponsableHTML_Jsonclick = "";
         edtProyPerTot_Jsonclick = "";
         edtProyHorTot_Jsonclick = "";
         edtProyFchFinRep_Jsonclick = "";
         cmbProyTipoAreaGraf_Jsonclick = "";
         cmbProyEstReg_Jsonclick = "";
         cmbProyEstado_Jsonclick = "";
         edtProyEstadoHTML_Jsonclick = "";
         cmbProyTipo_Jsonclick = "";
         cmbProyPrioridad_Jsonclick = "";
         edtProyAvancHTML_Jsonclick = "";
         edtProyNomHTML_Jsonclick = "";
         edtProyNom_Jsonclick = "";
         edtProyId_Jsonclick = "";
         // These captions are literal strings. None is computed in this method from the grid's row
         // count or from any record total.
         lblTextpaginado_Caption = "Pagina 1 de 4";
         lblBtneliminar_Caption = "BtnEliminar";
         lblBtnresponsable_Caption = "BtnResponsable";
         lblBtneditar_Caption = "BtnEditar";
         lblBtntareas_Caption = "btntareas";
         lblBtnexcel_Caption = "BtnExcel";
         lblBtnadicionar_Caption = "BtnAdicionar";
         lblBtnbuscar_Caption = "BtnBuscar";
         edtavF_proyfchsol_Jsonclick = "";
         // Enabled and Visible flags use 1 for on. Some fields, such as the date range filters,
         // get only an Enabled flag here.
         edtavF_proyfchsol_Enabled = 1;
         edtavF_proyfchsol_Visible = 1;
         lblText_html_Caption = "Text_HTML";
         lblHtml_script_Caption = "[HTML_script]";
         divTable8_Visible = 1;
         edtavTotalpage_Jsonclick = "";
         edtavTotalpage_Enabled = 1;
         edtavTotalpage_Visible = 1;
         edtavPageactual_Jsonclick = "";
         edtavPageactual_Enabled = 1;
         edtavPageactual_Visible = 1;
         // Grid options are stored as integers and set as they stand: collapsing 0, hovering -1,
         // selection 1, back color style 0.
         subGrid_Allowcollapsing = 0;
         subGrid_Allowhovering = -1;
         subGrid_Allowselection = 1;
         subGrid_Header = "";
         subGrid_Class = "Table table-bordered table-hover dataTable";
         subGrid_Backcolorstyle = 0;
         lblTextblockpaginado_Caption = "Viendo 1 a 10 de 57 registros | Página 1 de 6";
         edtavHasta_proyfchfin_Jsonclick = "";
         edtavHasta_proyfchfin_Enabled = 1;
         edtavDesde_proyfchfin_Jsonclick = "";
         edtavDesde_proyfchfin_Enabled = 1;
         edtavHasta_proyfchsol_Jsonclick = "";
         edtavHasta_proyfchsol_Enabled = 1;
         edtavDesde_proyfchsol_Jsonclick = "";
         edtavDesde_proyfchsol_Enabled = 1;
         edtavProynom_Jsonclick = "";
         edtavProynom_Enabled = 1;
         lblTxttitulo_Caption = "TxtTitulo";
         // Each chosen picker gets only its hint text in this method. Its internal name comes from
         // init_default_properties.
         Chosendivision_Hinttext = "Seleccionar División ";
         Chosenestado_Hinttext = "Seleccionar Estados";
         Chosentipo_Hinttext = "Seleccione Tipo";
         Chosenprioridad_Hinttext = "Seleccione Prioridad";
         Chosenresponsabled_Hinttext = "Responsables del desarrollo";
         Chosenresponsable_Hinttext = "Seleccione al Responsable";
         Form.Headerrawhtml = "";
         Form.Background = "";
         Form.Textcolor = 0;
         // The hex literal is cast to int, giving 16777215, which is 255 for each of red, green
         // and blue.
         Form.Backcolor = (int)(0xFFFFFF) ;
         Form.Caption = "Proyectos (Lista)";
         // The grid row count is 10, and it is the last property set before JS output is
         // re-enabled for SPA requests.
         subGrid_Rows = 10;
         if ( context.isSpaRequest( ) )
         {
            enableJsOutput();
         }
      }

      /// <summary>
      /// Returns true for every request, with no condition.
      /// </summary>
      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      /// <summary>
      /// Maps each control field to an uppercase identifier. Fields whose names start with edtav
      /// get identifiers that begin with v, such as vPROYNOM. Nothing in this method reads these
      /// names back, so their order has no effect here.
      /// </summary>
      protected void init_default_properties( )
      {
         lblTxttitulo_Internalname = "TXTTITULO";
         edtavProynom_Internalname = "vPROYNOM";
         edtavDesde_proyfchsol_Internalname = "vDESDE_PROYFCHSOL";
         edtavHasta_proyfchsol_Internalname = "vHASTA_PROYFCHSOL";
         divTable17_Internalname = "TABLE17";
         edtavDesde_proyfchfin_Internalname = "vDESDE_PROYFCHFIN";
         edtavHasta_proyfchfin_Internalname = "vHASTA_PROYFCHFIN";
         divTable16_Internalname = "TABLE16";
         lblBtnbuscar_Internalname = "BTNBUSCAR";
         tblTable5_Internalname = "TABLE5";
         lblTextblock7_Internalname = "TEXTBLOCK7";
         Chosenresponsable_Internalname = "CHOSENRESPONSABLE";
         tblTable14_Internalname = "TABLE14";
         lblTextblock6_Internalname = "TEXTBLOCK6";
         Chosenresponsabled_Internalname = "CHOSENRESPONSABLED";
         tblTable15_Internalname = "TABLE15";
         lblTextblock1_Internalname = "TEXTBLOCK1";
         Chosenprioridad_Internalname = "CHOSENPRIORIDAD";
         tblTable6_Internalname = "TABLE6";
         lblTextblock2_Internalname = "TEXTBLOCK2";
         Chosentipo_Internalname = "CHOSENTIPO";
         tblTable11_Internalname = "TABLE11";
         lblTextblock3_Internalname = "TEXTBLOCK3";
         Chosenestado_Internalname = "CHOSENESTADO";
         tblTable12_Internalname = "TABLE12";
         lblTextblock4_Internalname = "TEXTBLOCK4";
         Chosendivision_Internalname = "CHOSENDIVISION";
         tblTable13_Internalname = "TABLE13";
         divTable1_Internalname = "TABLE1";
         lblBtnadicionar_Internalname = "BTNADICIONAR";
         lblBtneditar_Internalname = "BTNEDITAR";
         lblBtneliminar_Internalname = "BTNELIMINAR";
         lblBtnresponsable_Internalname = "BTNRESPONSABLE";
         lblBtnexcel_Internalname = "BTNEXCEL";
         lblBtntareas_Internalname = "BTNTAREAS";
         tblTable4_Internalname = "TABLE4";
         lblTextblockpaginado_Internalname = "TEXTBLOCKPAGINADO";
         divTable10_Internalname = "TABLE10";
         // Grid column controls get identifiers without the v prefix, for example PROYID and
         // PROYNOM.
         edtProyId_Internalname = "PROYID";
         edtProyNom_Internalname = "PROYNOM";
         edtProyNomHTML_Internalname = "PROYNOMHTML";
         edtProyAvancHTML_Internalname = "PROYAVANCHTML";
         cmbProyPrioridad_Internalname = "PROYPRIORIDAD";
         cmbProyTipo_Internalname = "PROYTIPO";
         edtProyEstadoHTML_Internalname = "PROYESTADOHTML";
         cmbProyEstado_Internalname = "PROYESTADO";
         cmbProyEstReg_Internalname = "PROYESTREG";
         cmbProyTipoAreaGraf_Internalname = "PROYTIPOAREAGRAF";
         edtProyFchFinRep_Internalname = "PROYFCHFINREP";
         edtProyHorTot_Internalname = "PROYHORTOT";
         edtProyPerTot_Internalname = "PROYPERTOT";
         edtProyResponsableHTML_Internalname = "PROYRESPONSABLEHTML";
         edtProyRespHTML_Internalname = "PROYRESPHTML";
         edtavPageactual_Internalname = "vPAGEACTUAL";
         edtavTotalpage_Internalname = "vTOTALPAGE";
         bttPageprimera_Internalname = "PAGEPRIMERA";
         bttPageanterior_Internalname = "PAGEANTERIOR";
         lblTextpaginado_Internalname = "TEXTPAGINADO";
         bttPagesiguiente_Internalname = "PAGESIGUIENTE";
         bttPageultima_Internalname = "PAGEULTIMA";
         tblTable9_Internalname = "TABLE9";
         divTable7_Internalname = "TABLE7";
         divTable2_Internalname = "TABLE2";
         divTable3_Internalname = "TABLE3";
         lblTextblock5_Internalname = "TEXTBLOCK5";
         divTable8_Internalname = "TABLE8";
         lblHtml_script_Internalname = "HTML_SCRIPT";
         divMymodal_Internalname = "MYMODAL";
         lblText_html_Internalname = "TEXT_HTML";
         edtavF_proyfchsol_Internalname = "vF_PROYFCHSOL";
         divMaintable_Internalname = "MAINTABLE";
         // The form and the grid are named last, as FORM and GRID.
         Form.Internalname = "FORM";
         subGrid_Internalname = "GRID";
      }

   }
}
