/*
 * Writes a spreadsheet file from an SDT_EXCEL structure by producing an HTML table and saving it
 * with a .xls extension. executePrivate derives a file name from the given name plus a random
 * number and opens the file. It builds the whole HTML text in memory, writes it in one call and
 * closes the file. The table starts with a title row and a description row spanning all columns,
 * then a blank row. After that comes one row per Fila value from the sorted cell list, with Fila 1
 * styled as a header. Before writing, S111 replaces accented letters with HTML entities, and the
 * caller gets back the relative name under DOC_IMP/.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Programs;
using System;
namespace GeneXus.Programs {
	public class prc_seg_generarexcel : GXProcedure {
		public prc_seg_generarexcel( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_seg_generarexcel( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}
		public void execute( ref string aP0_Nombre ,
							 SdtSDT_EXCEL aP1_SDT_EXCEL ,
							 out string aP2_Filename )
		{
			this.AV11Nombre = aP0_Nombre;
			this.AV12SDT_EXCEL = aP1_SDT_EXCEL;
			this.AV9Filename = "" ;
			initialize();
			executePrivate();
			aP0_Nombre=this.AV11Nombre;
			aP2_Filename=this.AV9Filename;
		}

		public string executeUdp( ref string aP0_Nombre ,
								  SdtSDT_EXCEL aP1_SDT_EXCEL )
		{
			execute(ref aP0_Nombre, aP1_SDT_EXCEL, out aP2_Filename);
			return AV9Filename ;
		}

		public void executeSubmit( ref string aP0_Nombre ,
								   SdtSDT_EXCEL aP1_SDT_EXCEL ,
								   out string aP2_Filename )
		{
			prc_seg_generarexcel objprc_seg_generarexcel;
			objprc_seg_generarexcel = new prc_seg_generarexcel();
			objprc_seg_generarexcel.AV11Nombre = aP0_Nombre;
			objprc_seg_generarexcel.AV12SDT_EXCEL = aP1_SDT_EXCEL;
			objprc_seg_generarexcel.AV9Filename = "" ;
			objprc_seg_generarexcel.context.SetSubmitInitialConfig(context);
			objprc_seg_generarexcel.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objprc_seg_generarexcel);
			aP0_Nombre=this.AV11Nombre;
			aP2_Filename=this.AV9Filename;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_seg_generarexcel)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Spaces are removed from the name, and the cleaned name is also returned through
			// aP0_Nombre.
			AV11Nombre = StringUtil.StringReplace( AV11Nombre, " ", "");
			// A random value, scaled by 10000 and truncated to int, becomes the file-name suffix.
			AV8Random = (int)(NumberUtil.Random( )*10000);
			AV9Filename = StringUtil.Trim( AV11Nombre) + StringUtil.Trim( StringUtil.Str( (decimal)(AV8Random), 8, 0)) + ".xls";
			// Example: Nombre "Mi Reporte" and random 1234 give "MiReporte1234.xls". With
			// AV10phPath empty, as initialize leaves it, the file opens at
			// "DOC_IMP\MiReporte1234.xls", and the caller receives "DOC_IMP/MiReporte1234.xls".
			AV18Ruta = StringUtil.Trim( AV10phPath) + "DOC_IMP\\" + AV9Filename;
			AV9Filename = "DOC_IMP/" + AV9Filename;
			// The column count sets the colspan of the title, description and blank rows, so they
			// span the whole table.
			AV13CountCol = (short)(AV12SDT_EXCEL.gxTpr_Nrocolumnas);
			// The file is opened before the text is built and stays open until dfwclose.
			AV17AFRespW = (short)(context.FileIOInstance.dfwopen( AV18Ruta, "", "", 0, ""));
			AV16AFLINEAR = "<HEAD><style type=\"text/css\">";
			AV16AFLINEAR += "table {";
			AV16AFLINEAR += "font-family: \"Calibri\";";
			AV16AFLINEAR += "font-size: 12;";
			AV16AFLINEAR += "color: #000000;";
			AV16AFLINEAR += "}";
			AV16AFLINEAR += "</style></HEAD>";
			AV16AFLINEAR += "<TABLE border=\"1px\" cellpadding=\"0\" cellspacing=\"1\">";
			AV16AFLINEAR = AV16AFLINEAR + "<TR><TD HEIGHT=\"30\" colspan=\"" + StringUtil.Trim( StringUtil.Str( (decimal)(AV13CountCol), 4, 0)) + "\" BGCOLOR=\"#00B050\" style=\"color: #FFF;\"><CENTER><B><h3> " + AV12SDT_EXCEL.gxTpr_Titulo + "</h3></B></CENTER></TD></TR>";
			AV16AFLINEAR = AV16AFLINEAR + "<TR><TD align = \"LEFT\" colspan=\"" + StringUtil.Trim( StringUtil.Str( (decimal)(AV13CountCol), 4, 0)) + "\">" + AV12SDT_EXCEL.gxTpr_Descripcion + "</TD></TR>";
			AV16AFLINEAR = AV16AFLINEAR + "<TR><TD align = \"LEFT\" colspan=\"" + StringUtil.Trim( StringUtil.Str( (decimal)(AV13CountCol), 4, 0)) + "\"></TD></TR>";
			AV16AFLINEAR += "<TR>";
			// Sorting by Fila, then Columna, puts cells in reading order, which the row-change
			// test below depends on.
			AV12SDT_EXCEL.gxTpr_Datos.Sort("Fila,Columna");
			AV15Fila = 0;
			AV21GXV1 = 1;
			while ( AV21GXV1 <= AV12SDT_EXCEL.gxTpr_Datos.Count )
			{
				AV14DATO = ((SdtSDT_EXCEL_Dato)AV12SDT_EXCEL.gxTpr_Datos.Item(AV21GXV1));
				// AV15Fila starts at 0, so the first cell opens a row. Each later change of Fila
				// closes the previous row and opens a new one.
				if ( AV15Fila != AV14DATO.gxTpr_Fila )
				{
					if ( AV15Fila > 0 )
					{
						AV16AFLINEAR += "</TR>";
					}
					AV15Fila = AV14DATO.gxTpr_Fila;
					AV16AFLINEAR += "<TR>";
				}
				// Row 1 holds the column headings and gets the green, bold header style.
				if ( AV14DATO.gxTpr_Fila == 1 )
				{
					AV16AFLINEAR = AV16AFLINEAR + "<TD align = \"LEFT\" colspan=\"1\" BGCOLOR=\"#00B050\" style=\"color: #FFF;\"><B>" + AV14DATO.gxTpr_Dato + "</B></TD>";
				}
				else
				{
					AV16AFLINEAR = AV16AFLINEAR + "<TD align = \"LEFT\" colspan=\"1\">" + AV14DATO.gxTpr_Dato + " </TD>";
				}
				AV21GXV1 = (int)(AV21GXV1+1);
			}
			// Closes the last row, but only when at least one cell was written.
			if ( AV15Fila > 0 )
			{
				AV16AFLINEAR += "</TR>";
			}
			AV16AFLINEAR += "</TABLE>";
			/* Execute user subroutine: 'LIMPIARERRORESHTML' */
			S111 ();
			// If the subroutine sets returnInSub, the procedure ends here and the built text is
			// not written.
			if ( returnInSub )
			{
				cleanup();
				return  ;
			}
			// The whole table is written as one text, followed by dfwnext and then dfwclose. The
			// order open, text, next, close must be kept.
			AV17AFRespW = (short)(context.FileIOInstance.dfwptxt( AV16AFLINEAR, 0));
			AV17AFRespW = (short)(context.FileIOInstance.dfwnext());
			AV17AFRespW = (short)(context.FileIOInstance.dfwclose());
			cleanup();
		}

		/// <summary>
		/// Replaces lowercase and uppercase ñ and the accented vowels with their HTML entities
		/// across the whole built text, so these characters are stored as ASCII entities in the
		/// file.
		/// </summary>
		protected void S111( )
		{
			/* 'LIMPIARERRORESHTML' Routine */
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "ñ", "&ntilde;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "Ñ", "&Ntilde;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "á", "&aacute;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "é", "&eacute;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "í", "&iacute;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "ó", "&oacute;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "ú", "&uacute;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "Á", "&Aacute;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "É", "&Eacute;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "Í", "&Iacute;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "Ó", "&Oacute;");
			AV16AFLINEAR = StringUtil.StringReplace( AV16AFLINEAR, "Ú", "&Uacute;");
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if (IsMain)
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV18Ruta = "";
			AV10phPath = "";
			AV16AFLINEAR = "";
			AV14DATO = new SdtSDT_EXCEL_Dato(context);
			context.Gx_err = 0;
		}

		private short AV13CountCol ;
		private short AV17AFRespW ;
		private short AV15Fila ;
		private int AV8Random ;
		private int AV21GXV1 ;
		private bool returnInSub ;
		private string AV16AFLINEAR ;
		private string AV11Nombre ;
		private string AV9Filename ;
		private string AV18Ruta ;
		private string AV10phPath ;
		private string aP0_Nombre ;
		private string aP2_Filename ;
		private SdtSDT_EXCEL AV12SDT_EXCEL ;
		private SdtSDT_EXCEL_Dato AV14DATO ;
	}

}
