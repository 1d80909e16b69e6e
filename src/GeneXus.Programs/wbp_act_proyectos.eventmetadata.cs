/*
 * Registers the event metadata of the wbp_act_proyectos page, and releases its resources in
 * cleanup. For each event name the metadata gives the handler to run, the values it reads (iparms)
 * and the values it writes back (oparms). Each event is declared by two consecutive
 * setEventMetadata calls under the same name. The first string opens an object with the handler
 * and iparms; the second starts with a comma, adds oparms and carries the closing brace, so only
 * the two read in order form a whole object. The grid, search and paging events share one block of
 * inputs and write back the six single-value filters that the Excel export later reads.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.XML;
using GeneXus.Procedure;
using System.Xml.Serialization;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Search;
using GeneXus.Storage;
namespace GeneXus.Programs{
	public partial class wbp_act_proyectos : GeneXus.Http.GXDataArea
	{
      /// <summary>
      /// Has an empty body; cleanup calls it after flushing the buffer and before closing
      /// connections, so any cursor release placed here runs while connections are still open.
      /// </summary>
      protected void CloseOpenCursors()
      {
      }

      public override void cleanup( )
      {
         // Pending output is flushed before anything is released, so it is written out while
         // cursors and connections still exist.
         base.flushBuffer();
         CloseOpenCursors();
         // When IsMain is false the context's connections are left open; only the main object
         // closes them.
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      /// <summary>
      /// Items inside the lists name a variable (av), a form field (fld), a control and its
      /// property (ctrl, prop), a picture (pic) and a hsh flag. Within each pair of calls the
      /// iparms half must come first, because the second string begins with a comma and ends the
      /// object.
      /// </summary>
      public override void InitializeDynEvents( )
      {
         // REFRESH reads the grid's paging state (GRID_nFirstRecordOnPage, GRID_nEOF and the GRID
         // Rows property), the name filter, the request-date and finish-date ranges, F_ProyFchSol
         // and the current page. It also reads, for each of the six chosen controls, its Attribute
         // property followed by the matching vCHOSENDATA field.
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:''},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:''},{av:'AV42desde_ProyFchFin',fld:'vDESDE_PROYFCHFIN',pic:''},{av:'AV43hasta_ProyFchFin',fld:'vHASTA_PROYFCHFIN',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'Chosenresponsable_Attribute',ctrl:'CHOSENRESPONSABLE',prop:'Attribute'},{av:'AV14ChosenDataResponsable',fld:'vCHOSENDATARESPONSABLE',pic:''},{av:'Chosenresponsabled_Attribute',ctrl:'CHOSENRESPONSABLED',prop:'Attribute'},{av:'AV15ChosenDataResponsableD',fld:'vCHOSENDATARESPONSABLED',pic:''},{av:'Chosenprioridad_Attribute',ctrl:'CHOSENPRIORIDAD',prop:'Attribute'},{av:'AV13ChosenDataPrioridad',fld:'vCHOSENDATAPRIORIDAD',pic:''},{av:'Chosentipo_Attribute',ctrl:'CHOSENTIPO',prop:'Attribute'},{av:'AV16ChosenDataTipo',fld:'vCHOSENDATATIPO',pic:''},{av:'Chosendivision_Attribute',ctrl:'CHOSENDIVISION',prop:'Attribute'},{av:'AV11ChosenDataDivision',fld:'vCHOSENDATADIVISION',pic:''},{av:'Chosenestado_Attribute',ctrl:'CHOSENESTADO',prop:'Attribute'},{av:'AV12ChosenDataEstados',fld:'vCHOSENDATAESTADOS',pic:''}]");
         // Writes the total and current page, the two paging captions and the visibility of both
         // page fields. It also writes six single-value filters: ProyResponsable, RProyUsu,
         // ProyPrioridad, ProyTipo, ProyTipoAreaGraf and ProyEstado. The same six are inputs of
         // 'GENERAR EXCEL'.
         setEventMetadata("REFRESH",",oparms:[{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'},{av:'edtavPageactual_Visible',ctrl:'vPAGEACTUAL',prop:'Visible'},{av:'edtavTotalpage_Visible',ctrl:'vTOTALPAGE',prop:'Visible'},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:''},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:''},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:''},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:''},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:''},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:''}]}");
         // NUEVO reads only the PROYID attribute, flagged hsh:true, and writes the WC control and
         // the HTML_SCRIPT caption.
         setEventMetadata("'NUEVO'","{handler:'E231N1',iparms:[{av:'A16ProyId',fld:'PROYID',pic:'',hsh:true}]");
         setEventMetadata("'NUEVO'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
         // EDITAR has the same inputs and outputs as NUEVO and differs only in its handler.
         setEventMetadata("'EDITAR'","{handler:'E241N1',iparms:[{av:'A16ProyId',fld:'PROYID',pic:'',hsh:true}]");
         setEventMetadata("'EDITAR'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
         // Both lists are empty, so this event passes no values in or out through the table.
         setEventMetadata("'LISTA TAREAS'","{handler:'E261N1',iparms:[]");
         setEventMetadata("'LISTA TAREAS'",",oparms:[]}");
         // RESPONSABLE reads PROYID and PROYNOM, both flagged hsh:true, and writes the same WC
         // control and HTML_SCRIPT caption as the other row actions.
         setEventMetadata("'RESPONSABLE'","{handler:'E121N2',iparms:[{av:'A16ProyId',fld:'PROYID',pic:'',hsh:true},{av:'A20ProyNom',fld:'PROYNOM',pic:'',hsh:true}]");
         setEventMetadata("'RESPONSABLE'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
         // Clicking PROYRESPHTML uses the same inputs and outputs as RESPONSABLE, under its own
         // handler.
         setEventMetadata("PROYRESPHTML.CLICK","{handler:'E201N2',iparms:[{av:'A16ProyId',fld:'PROYID',pic:'',hsh:true},{av:'A20ProyNom',fld:'PROYNOM',pic:'',hsh:true}]");
         setEventMetadata("PROYRESPHTML.CLICK",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
         // Clicking PROYHORTOT adds the hours total, with its picture and hsh:true, ahead of
         // PROYID and PROYNOM.
         setEventMetadata("PROYHORTOT.CLICK","{handler:'E271N2',iparms:[{av:'A473ProyHorTot',fld:'PROYHORTOT',pic:'ZZZZZZZZZZZZZZZ9.9',hsh:true},{av:'A16ProyId',fld:'PROYID',pic:'',hsh:true},{av:'A20ProyNom',fld:'PROYNOM',pic:'',hsh:true}]");
         setEventMetadata("PROYHORTOT.CLICK",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
         // Clicking PROYPERTOT takes its own total first and then the hours total last, so this
         // handler receives both totals together with the identifying attributes.
         setEventMetadata("PROYPERTOT.CLICK","{handler:'E281N2',iparms:[{av:'A484ProyPerTot',fld:'PROYPERTOT',pic:'ZZZ9',hsh:true},{av:'A16ProyId',fld:'PROYID',pic:'',hsh:true},{av:'A20ProyNom',fld:'PROYNOM',pic:'',hsh:true},{av:'A473ProyHorTot',fld:'PROYHORTOT',pic:'ZZZZZZZZZZZZZZZ9.9',hsh:true}]");
         setEventMetadata("PROYPERTOT.CLICK",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
         // ELIMINAR takes PROYID and PROYNOM and writes the same outputs as RESPONSABLE; only the
         // handler differs.
         setEventMetadata("'ELIMINAR'","{handler:'E251N1',iparms:[{av:'A16ProyId',fld:'PROYID',pic:'',hsh:true},{av:'A20ProyNom',fld:'PROYNOM',pic:'',hsh:true}]");
         setEventMetadata("'ELIMINAR'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'}]}");
         // Reads the name filter, the request-date range and the six single-value filters. It does
         // not read the finish-date range, F_ProyFchSol or any chosen-control data. The oparms
         // list that follows is empty, so the export writes nothing back to the page.
         setEventMetadata("'GENERAR EXCEL'","{handler:'E131N2',iparms:[{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:''},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:''},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:''},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:''},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:''},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:''},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:''},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:''}]");
         setEventMetadata("'GENERAR EXCEL'",",oparms:[]}");
         // BUSCAR takes the same inputs as REFRESH, but lists all six vCHOSENDATA fields before
         // the six Attribute properties instead of pairing them.
         setEventMetadata("'BUSCAR'","{handler:'E141N2',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:''},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:''},{av:'AV42desde_ProyFchFin',fld:'vDESDE_PROYFCHFIN',pic:''},{av:'AV43hasta_ProyFchFin',fld:'vHASTA_PROYFCHFIN',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV14ChosenDataResponsable',fld:'vCHOSENDATARESPONSABLE',pic:''},{av:'AV15ChosenDataResponsableD',fld:'vCHOSENDATARESPONSABLED',pic:''},{av:'AV13ChosenDataPrioridad',fld:'vCHOSENDATAPRIORIDAD',pic:''},{av:'AV16ChosenDataTipo',fld:'vCHOSENDATATIPO',pic:''},{av:'AV11ChosenDataDivision',fld:'vCHOSENDATADIVISION',pic:''},{av:'AV12ChosenDataEstados',fld:'vCHOSENDATAESTADOS',pic:''},{av:'Chosenresponsable_Attribute',ctrl:'CHOSENRESPONSABLE',prop:'Attribute'},{av:'Chosenresponsabled_Attribute',ctrl:'CHOSENRESPONSABLED',prop:'Attribute'},{av:'Chosenprioridad_Attribute',ctrl:'CHOSENPRIORIDAD',prop:'Attribute'},{av:'Chosentipo_Attribute',ctrl:'CHOSENTIPO',prop:'Attribute'},{av:'Chosendivision_Attribute',ctrl:'CHOSENDIVISION',prop:'Attribute'},{av:'Chosenestado_Attribute',ctrl:'CHOSENESTADO',prop:'Attribute'}]");
         // Writes the same set as REFRESH, with the current page listed before the total page.
         setEventMetadata("'BUSCAR'",",oparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'},{av:'edtavPageactual_Visible',ctrl:'vPAGEACTUAL',prop:'Visible'},{av:'edtavTotalpage_Visible',ctrl:'vTOTALPAGE',prop:'Visible'},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:''},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:''},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:''},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:''},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:''},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:''}]}");
         // PAGE PRIMERA takes exactly BUSCAR's inputs in BUSCAR's order.
         setEventMetadata("'PAGE PRIMERA'","{handler:'E151N2',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:''},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:''},{av:'AV42desde_ProyFchFin',fld:'vDESDE_PROYFCHFIN',pic:''},{av:'AV43hasta_ProyFchFin',fld:'vHASTA_PROYFCHFIN',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV14ChosenDataResponsable',fld:'vCHOSENDATARESPONSABLE',pic:''},{av:'AV15ChosenDataResponsableD',fld:'vCHOSENDATARESPONSABLED',pic:''},{av:'AV13ChosenDataPrioridad',fld:'vCHOSENDATAPRIORIDAD',pic:''},{av:'AV16ChosenDataTipo',fld:'vCHOSENDATATIPO',pic:''},{av:'AV11ChosenDataDivision',fld:'vCHOSENDATADIVISION',pic:''},{av:'AV12ChosenDataEstados',fld:'vCHOSENDATAESTADOS',pic:''},{av:'Chosenresponsable_Attribute',ctrl:'CHOSENRESPONSABLE',prop:'Attribute'},{av:'Chosenresponsabled_Attribute',ctrl:'CHOSENRESPONSABLED',prop:'Attribute'},{av:'Chosenprioridad_Attribute',ctrl:'CHOSENPRIORIDAD',prop:'Attribute'},{av:'Chosentipo_Attribute',ctrl:'CHOSENTIPO',prop:'Attribute'},{av:'Chosendivision_Attribute',ctrl:'CHOSENDIVISION',prop:'Attribute'},{av:'Chosenestado_Attribute',ctrl:'CHOSENESTADO',prop:'Attribute'}]");
         // The paging outputs keep the two page counters and the six filters. They omit the paging
         // captions and the page-field visibility that REFRESH and BUSCAR set, so those stay as
         // the last refresh or search left them.
         setEventMetadata("'PAGE PRIMERA'",",oparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:''},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:''},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:''},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:''},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:''},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:''}]}");
         // PAGE ANTERIOR moves the current page to the head of its inputs; the rest follow in
         // BUSCAR's order.
         setEventMetadata("'PAGE ANTERIOR'","{handler:'E161N2',iparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:''},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:''},{av:'AV42desde_ProyFchFin',fld:'vDESDE_PROYFCHFIN',pic:''},{av:'AV43hasta_ProyFchFin',fld:'vHASTA_PROYFCHFIN',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV14ChosenDataResponsable',fld:'vCHOSENDATARESPONSABLE',pic:''},{av:'AV15ChosenDataResponsableD',fld:'vCHOSENDATARESPONSABLED',pic:''},{av:'AV13ChosenDataPrioridad',fld:'vCHOSENDATAPRIORIDAD',pic:''},{av:'AV16ChosenDataTipo',fld:'vCHOSENDATATIPO',pic:''},{av:'AV11ChosenDataDivision',fld:'vCHOSENDATADIVISION',pic:''},{av:'AV12ChosenDataEstados',fld:'vCHOSENDATAESTADOS',pic:''},{av:'Chosenresponsable_Attribute',ctrl:'CHOSENRESPONSABLE',prop:'Attribute'},{av:'Chosenresponsabled_Attribute',ctrl:'CHOSENRESPONSABLED',prop:'Attribute'},{av:'Chosenprioridad_Attribute',ctrl:'CHOSENPRIORIDAD',prop:'Attribute'},{av:'Chosentipo_Attribute',ctrl:'CHOSENTIPO',prop:'Attribute'},{av:'Chosendivision_Attribute',ctrl:'CHOSENDIVISION',prop:'Attribute'},{av:'Chosenestado_Attribute',ctrl:'CHOSENESTADO',prop:'Attribute'}]");
         // Same outputs as PAGE PRIMERA: page counters and the six filters.
         setEventMetadata("'PAGE ANTERIOR'",",oparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:''},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:''},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:''},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:''},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:''},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:''}]}");
         // PAGE SIGUIENTE uses the same input order as PAGE ANTERIOR and differs only in handler.
         setEventMetadata("'PAGE SIGUIENTE'","{handler:'E171N2',iparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:''},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:''},{av:'AV42desde_ProyFchFin',fld:'vDESDE_PROYFCHFIN',pic:''},{av:'AV43hasta_ProyFchFin',fld:'vHASTA_PROYFCHFIN',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV14ChosenDataResponsable',fld:'vCHOSENDATARESPONSABLE',pic:''},{av:'AV15ChosenDataResponsableD',fld:'vCHOSENDATARESPONSABLED',pic:''},{av:'AV13ChosenDataPrioridad',fld:'vCHOSENDATAPRIORIDAD',pic:''},{av:'AV16ChosenDataTipo',fld:'vCHOSENDATATIPO',pic:''},{av:'AV11ChosenDataDivision',fld:'vCHOSENDATADIVISION',pic:''},{av:'AV12ChosenDataEstados',fld:'vCHOSENDATAESTADOS',pic:''},{av:'Chosenresponsable_Attribute',ctrl:'CHOSENRESPONSABLE',prop:'Attribute'},{av:'Chosenresponsabled_Attribute',ctrl:'CHOSENRESPONSABLED',prop:'Attribute'},{av:'Chosenprioridad_Attribute',ctrl:'CHOSENPRIORIDAD',prop:'Attribute'},{av:'Chosentipo_Attribute',ctrl:'CHOSENTIPO',prop:'Attribute'},{av:'Chosendivision_Attribute',ctrl:'CHOSENDIVISION',prop:'Attribute'},{av:'Chosenestado_Attribute',ctrl:'CHOSENESTADO',prop:'Attribute'}]");
         // Same outputs as the other paging events.
         setEventMetadata("'PAGE SIGUIENTE'",",oparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:''},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:''},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:''},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:''},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:''},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:''}]}");
         // PAGE ULTIMA is the only paging event that reads the total page, listed first, and it
         // still reads the current page further down. Among the paging events, then, only this one
         // can base its result on the page count.
         setEventMetadata("'PAGE ULTIMA'","{handler:'E181N2',iparms:[{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV28ProyNom',fld:'vPROYNOM',pic:''},{av:'AV5desde_ProyFchSol',fld:'vDESDE_PROYFCHSOL',pic:''},{av:'AV23hasta_ProyFchSol',fld:'vHASTA_PROYFCHSOL',pic:''},{av:'AV42desde_ProyFchFin',fld:'vDESDE_PROYFCHFIN',pic:''},{av:'AV43hasta_ProyFchFin',fld:'vHASTA_PROYFCHFIN',pic:''},{av:'AV47F_ProyFchSol',fld:'vF_PROYFCHSOL',pic:''},{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV14ChosenDataResponsable',fld:'vCHOSENDATARESPONSABLE',pic:''},{av:'AV15ChosenDataResponsableD',fld:'vCHOSENDATARESPONSABLED',pic:''},{av:'AV13ChosenDataPrioridad',fld:'vCHOSENDATAPRIORIDAD',pic:''},{av:'AV16ChosenDataTipo',fld:'vCHOSENDATATIPO',pic:''},{av:'AV11ChosenDataDivision',fld:'vCHOSENDATADIVISION',pic:''},{av:'AV12ChosenDataEstados',fld:'vCHOSENDATAESTADOS',pic:''},{av:'Chosenresponsable_Attribute',ctrl:'CHOSENRESPONSABLE',prop:'Attribute'},{av:'Chosenresponsabled_Attribute',ctrl:'CHOSENRESPONSABLED',prop:'Attribute'},{av:'Chosenprioridad_Attribute',ctrl:'CHOSENPRIORIDAD',prop:'Attribute'},{av:'Chosentipo_Attribute',ctrl:'CHOSENTIPO',prop:'Attribute'},{av:'Chosendivision_Attribute',ctrl:'CHOSENDIVISION',prop:'Attribute'},{av:'Chosenestado_Attribute',ctrl:'CHOSENESTADO',prop:'Attribute'}]");
         // Same outputs as the other paging events; the total page is both read and written here.
         setEventMetadata("'PAGE ULTIMA'",",oparms:[{av:'AV25PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV39TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV30ProyResponsable',fld:'vPROYRESPONSABLE',pic:''},{av:'AV33RProyUsu',fld:'vRPROYUSU',pic:''},{av:'AV29ProyPrioridad',fld:'vPROYPRIORIDAD',pic:''},{av:'AV31ProyTipo',fld:'vPROYTIPO',pic:''},{av:'AV32ProyTipoAreaGraf',fld:'vPROYTIPOAREAGRAF',pic:''},{av:'AV27ProyEstado',fld:'vPROYESTADO',pic:''}]}");
         // CLOSEPOPUP reads nothing; its single output is the Visible property of TABLE8.
         setEventMetadata("'CLOSEPOPUP'","{handler:'E111N1',iparms:[]");
         setEventMetadata("'CLOSEPOPUP'",",oparms:[{av:'divTable8_Visible',ctrl:'TABLE8',prop:'Visible'}]}");
         // This and the next four VALIDV_ entries cover variable fields (the two request dates,
         // the two finish dates and F_ProyFchSol), and each declares empty input and output lists.
         setEventMetadata("VALIDV_DESDE_PROYFCHSOL","{handler:'Validv_Desde_proyfchsol',iparms:[]");
         setEventMetadata("VALIDV_DESDE_PROYFCHSOL",",oparms:[]}");
         setEventMetadata("VALIDV_HASTA_PROYFCHSOL","{handler:'Validv_Hasta_proyfchsol',iparms:[]");
         setEventMetadata("VALIDV_HASTA_PROYFCHSOL",",oparms:[]}");
         setEventMetadata("VALIDV_DESDE_PROYFCHFIN","{handler:'Validv_Desde_proyfchfin',iparms:[]");
         setEventMetadata("VALIDV_DESDE_PROYFCHFIN",",oparms:[]}");
         setEventMetadata("VALIDV_HASTA_PROYFCHFIN","{handler:'Validv_Hasta_proyfchfin',iparms:[]");
         setEventMetadata("VALIDV_HASTA_PROYFCHFIN",",oparms:[]}");
         setEventMetadata("VALIDV_F_PROYFCHSOL","{handler:'Validv_F_proyfchsol',iparms:[]");
         setEventMetadata("VALIDV_F_PROYFCHSOL",",oparms:[]}");
         // The four VALID_ entries for PROYID, PROYNOM, PROYESTADO and PROYTIPOAREAGRAF also
         // declare empty lists, so their handlers exchange no listed values.
         setEventMetadata("VALID_PROYID","{handler:'Valid_Proyid',iparms:[]");
         setEventMetadata("VALID_PROYID",",oparms:[]}");
         setEventMetadata("VALID_PROYNOM","{handler:'Valid_Proynom',iparms:[]");
         setEventMetadata("VALID_PROYNOM",",oparms:[]}");
         setEventMetadata("VALID_PROYESTADO","{handler:'Valid_Proyestado',iparms:[]");
         setEventMetadata("VALID_PROYESTADO",",oparms:[]}");
         setEventMetadata("VALID_PROYTIPOAREAGRAF","{handler:'Valid_Proytipoareagraf',iparms:[]");
         setEventMetadata("VALID_PROYTIPOAREAGRAF",",oparms:[]}");
         // This entry is registered under the event name NULL and binds the Valid_Proyresphtml
         // handler with empty input and output lists. The name is used exactly as written.
         setEventMetadata("NULL","{handler:'Valid_Proyresphtml',iparms:[]");
         setEventMetadata("NULL",",oparms:[]}");
      }
	}
}
