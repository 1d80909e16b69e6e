/*
 * Computes paging figures for a list shown ten records per page. From a total record count and a
 * requested page number, it derives the page count and corrects the page number. It then builds
 * two Spanish status texts, one giving the record range and one giving the page position. There is
 * no data access; initialize only resets the error code.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
	public class prc_paginado : GXProcedure {
		public prc_paginado( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_paginado( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}
		public void execute( int aP0_totalregistros ,
							 ref int aP1_nropagina ,
							 out int aP2_Totalpaginas ,
							 out string aP3_textopagina ,
							 out string aP4_textopagina2 )
		{
			this.AV8totalregistros = aP0_totalregistros;
			this.AV9nropagina = aP1_nropagina;
			this.AV13Totalpaginas = 0 ;
			this.AV11textopagina = "" ;
			this.AV16textopagina2 = "" ;
			initialize();
			executePrivate();
			aP1_nropagina=this.AV9nropagina;
			aP2_Totalpaginas=this.AV13Totalpaginas;
			aP3_textopagina=this.AV11textopagina;
			aP4_textopagina2=this.AV16textopagina2;
		}

		public string executeUdp( int aP0_totalregistros ,
								  ref int aP1_nropagina ,
								  out int aP2_Totalpaginas ,
								  out string aP3_textopagina )
		{
			// Returns the second text; the first comes back through aP3_textopagina.
			execute(aP0_totalregistros, ref aP1_nropagina, out aP2_Totalpaginas, out aP3_textopagina, out aP4_textopagina2);
			return this.AV16textopagina2 ;
		}

		public void executeSubmit( int aP0_totalregistros ,
								   ref int aP1_nropagina ,
								   out int aP2_Totalpaginas ,
								   out string aP3_textopagina ,
								   out string aP4_textopagina2 )
		{
			prc_paginado objprc_paginado;
			objprc_paginado = new prc_paginado();
			objprc_paginado.AV8totalregistros = aP0_totalregistros;
			objprc_paginado.AV9nropagina = aP1_nropagina;
			objprc_paginado.AV13Totalpaginas = 0 ;
			objprc_paginado.AV11textopagina = "" ;
			objprc_paginado.AV16textopagina2 = "" ;
			objprc_paginado.context.SetSubmitInitialConfig(context);
			objprc_paginado.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objprc_paginado);
			aP1_nropagina=this.AV9nropagina;
			aP2_Totalpaginas=this.AV13Totalpaginas;
			aP3_textopagina=this.AV11textopagina;
			aP4_textopagina2=this.AV16textopagina2;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_paginado)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The page size is fixed at 10 here and drives every figure below.
			AV12j = 10;
			AV13Totalpaginas = 0;
			if ( AV8totalregistros > 0 )
			{
				// The int cast truncates the division, and the remainder test adds a page for the
				// partial one. For example, 25 records give 2, then 3 pages.
				AV13Totalpaginas = (int)(((decimal)(AV8totalregistros)/ (decimal)(AV12j)));
				if ( AV8totalregistros % AV12j > 0 )
				{
					AV13Totalpaginas = (int)(AV13Totalpaginas+1);
				}
				// Only 0 and numbers beyond the last page are reset to page 1; every other value
				// is kept as given.
				if ( AV9nropagina == 0 )
				{
					AV9nropagina = 1;
				}
				else if ( AV9nropagina > AV13Totalpaginas )
				{
					AV9nropagina = 1;
				}
				// Record range of the page. For page 3 of 25 records, inicio = 21 and fin = 30,
				// and fin is then capped to 25.
				AV14inicio = (int)(((AV9nropagina-1)*AV12j)+1);
				AV15fin = (int)(AV9nropagina*AV12j);
				if ( AV15fin > AV8totalregistros )
				{
					AV15fin = AV8totalregistros;
				}
				// Numbers are formatted with Str at width 6 and then trimmed, giving for example
				// "Mostrando de 21 a 25 de 25 registros" and "Mostrando página 3 de 3".
				AV11textopagina = "Mostrando de " + StringUtil.Trim( StringUtil.Str( (decimal)(AV14inicio), 6, 0)) + " a " + StringUtil.Trim( StringUtil.Str( (decimal)(AV15fin), 6, 0)) + " de " + StringUtil.Trim( StringUtil.Str( (decimal)(AV8totalregistros), 6, 0)) + " registros";
				AV16textopagina2 = "Mostrando página " + StringUtil.Trim( StringUtil.Str( (decimal)(AV9nropagina), 6, 0)) + " de " + StringUtil.Trim( StringUtil.Str( (decimal)(AV13Totalpaginas), 6, 0));
			}
			else
			{
				// A zero or negative total leaves Totalpaginas at 0 and sets page 1. Both texts
				// then report that no records were found.
				AV9nropagina = 1;
				AV11textopagina = "No se han encontrado registros";
				AV16textopagina2 = "No se han encontrado registros";
			}
			cleanup();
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
			context.Gx_err = 0;
		}

		private short AV12j ;
		private int AV8totalregistros ;
		private int AV9nropagina ;
		private int AV13Totalpaginas ;
		private int AV14inicio ;
		private int AV15fin ;
		private string AV16textopagina2 ;
		private string AV11textopagina ;
		private int aP1_nropagina ;
		private int aP2_Totalpaginas ;
		private string aP3_textopagina ;
		private string aP4_textopagina2 ;
	}

}
