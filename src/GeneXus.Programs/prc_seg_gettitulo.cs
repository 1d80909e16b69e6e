/*
 * Renders a page-header HTML fragment: a section holding the title and description, followed by a
 * breadcrumb list. The breadcrumb starts with a fixed "Inicio" link and ends with the current
 * object as the active item. Up to seven optional links sit between them, in argument order. No
 * database is used: the constructors fetch no data stores and initialize only resets the error
 * code. execute or executeSubmit copies the inputs into fields, then executePrivate concatenates
 * the string and calls cleanup.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Metadata;
using System.Threading;
using System;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace GeneXus.Programs
{
	public class prc_seg_gettitulo : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: creates its own context; cleanup closes its connections.
		/// </summary>
		public prc_seg_gettitulo( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Nested constructor: shares the caller's context and leaves its connections open.
		/// </summary>
		public prc_seg_gettitulo( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The arguments come in pairs: each LinkNomN is the visible text for LinkN. All inputs are
		/// stored before initialize and executePrivate run.
		/// </summary>
		public void execute( string aP0_Titulo ,
                           string aP1_Descripcion ,
                           string aP2_LinkNom1 ,
                           string aP3_Link1 ,
                           string aP4_LinkNom2 ,
                           string aP5_Link2 ,
                           string aP6_LinkNom3 ,
                           string aP7_Link3 ,
                           string aP8_LinkNom4 ,
                           string aP9_Link4 ,
                           string aP10_LinkNom5 ,
                           string aP11_Link5 ,
                           string aP12_LinkNom6 ,
                           string aP13_Link6 ,
                           string aP14_LinkNom7 ,
                           string aP15_Link7 ,
                           string aP16_Objeto ,
                           out string aP17_Html )
		{
			this.AV25Titulo = aP0_Titulo;
			this.AV8Descripcion = aP1_Descripcion;
			this.AV17LinkNom1 = aP2_LinkNom1;
			this.AV10Link1 = aP3_Link1;
			this.AV18LinkNom2 = aP4_LinkNom2;
			this.AV11Link2 = aP5_Link2;
			this.AV19LinkNom3 = aP6_LinkNom3;
			this.AV12Link3 = aP7_Link3;
			this.AV20LinkNom4 = aP8_LinkNom4;
			this.AV13Link4 = aP9_Link4;
			this.AV21LinkNom5 = aP10_LinkNom5;
			this.AV14Link5 = aP11_Link5;
			this.AV22LinkNom6 = aP12_LinkNom6;
			this.AV15Link6 = aP13_Link6;
			this.AV23LinkNom7 = aP14_LinkNom7;
			this.AV16Link7 = aP15_Link7;
			this.AV24Objeto = aP16_Objeto;
			this.AV9Html = "" ;
			initialize();
			executePrivate();
			aP17_Html=this.AV9Html;
		}

		/// <summary>
		/// Returns the HTML directly; the out target is a field used only for execute's signature.
		/// </summary>
		public string executeUdp( string aP0_Titulo ,
                                string aP1_Descripcion ,
                                string aP2_LinkNom1 ,
                                string aP3_Link1 ,
                                string aP4_LinkNom2 ,
                                string aP5_Link2 ,
                                string aP6_LinkNom3 ,
                                string aP7_Link3 ,
                                string aP8_LinkNom4 ,
                                string aP9_Link4 ,
                                string aP10_LinkNom5 ,
                                string aP11_Link5 ,
                                string aP12_LinkNom6 ,
                                string aP13_Link6 ,
                                string aP14_LinkNom7 ,
                                string aP15_Link7 ,
                                string aP16_Objeto )
		{
			execute(aP0_Titulo, aP1_Descripcion, aP2_LinkNom1, aP3_Link1, aP4_LinkNom2, aP5_Link2, aP6_LinkNom3, aP7_Link3, aP8_LinkNom4, aP9_Link4, aP10_LinkNom5, aP11_Link5, aP12_LinkNom6, aP13_Link6, aP14_LinkNom7, aP15_Link7, aP16_Objeto, out aP17_Html);
			return AV9Html ;
		}

		/// <summary>
		/// Copies every argument into a new instance and queues it on the thread pool. The out
		/// value is this instance's AV9Html, not the worker's result.
		/// </summary>
		public void executeSubmit( string aP0_Titulo ,
                                 string aP1_Descripcion ,
                                 string aP2_LinkNom1 ,
                                 string aP3_Link1 ,
                                 string aP4_LinkNom2 ,
                                 string aP5_Link2 ,
                                 string aP6_LinkNom3 ,
                                 string aP7_Link3 ,
                                 string aP8_LinkNom4 ,
                                 string aP9_Link4 ,
                                 string aP10_LinkNom5 ,
                                 string aP11_Link5 ,
                                 string aP12_LinkNom6 ,
                                 string aP13_Link6 ,
                                 string aP14_LinkNom7 ,
                                 string aP15_Link7 ,
                                 string aP16_Objeto ,
                                 out string aP17_Html )
		{
			prc_seg_gettitulo objprc_seg_gettitulo;
			objprc_seg_gettitulo = new prc_seg_gettitulo();
			objprc_seg_gettitulo.AV25Titulo = aP0_Titulo;
			objprc_seg_gettitulo.AV8Descripcion = aP1_Descripcion;
			objprc_seg_gettitulo.AV17LinkNom1 = aP2_LinkNom1;
			objprc_seg_gettitulo.AV10Link1 = aP3_Link1;
			objprc_seg_gettitulo.AV18LinkNom2 = aP4_LinkNom2;
			objprc_seg_gettitulo.AV11Link2 = aP5_Link2;
			objprc_seg_gettitulo.AV19LinkNom3 = aP6_LinkNom3;
			objprc_seg_gettitulo.AV12Link3 = aP7_Link3;
			objprc_seg_gettitulo.AV20LinkNom4 = aP8_LinkNom4;
			objprc_seg_gettitulo.AV13Link4 = aP9_Link4;
			objprc_seg_gettitulo.AV21LinkNom5 = aP10_LinkNom5;
			objprc_seg_gettitulo.AV14Link5 = aP11_Link5;
			objprc_seg_gettitulo.AV22LinkNom6 = aP12_LinkNom6;
			objprc_seg_gettitulo.AV15Link6 = aP13_Link6;
			objprc_seg_gettitulo.AV23LinkNom7 = aP14_LinkNom7;
			objprc_seg_gettitulo.AV16Link7 = aP15_Link7;
			objprc_seg_gettitulo.AV24Objeto = aP16_Objeto;
			objprc_seg_gettitulo.AV9Html = "" ;
			objprc_seg_gettitulo.context.SetSubmitInitialConfig(context);
			objprc_seg_gettitulo.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),objprc_seg_gettitulo);
			aP17_Html=this.AV9Html;
		}

		/// <summary>
		/// Logs any worker exception under "Design" and rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_seg_gettitulo)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* 'ONSTART' Routine */
			AV9Html = "";
			// Pieces are appended in fixed order. The title, description, link names and URLs are
			// inserted as given, without HTML encoding.
			AV9Html = AV9Html + "<section class=\"content-header\">";
			AV9Html = AV9Html + "      <h1>";
			AV9Html = AV9Html + AV25Titulo;
			AV9Html = AV9Html + "        <small>" + AV8Descripcion + "</small>";
			AV9Html = AV9Html + "      </h1>";
			AV9Html = AV9Html + "      <ol class=\"breadcrumb\">";
			// The first breadcrumb item is fixed and is emitted whatever the arguments are.
			AV9Html = AV9Html + "        <li><a href=\"wbp_seg_appweb.aspx\"><i class=\"fa fa-dashboard\"></i> Inicio</a></li>";
			// A link is emitted only when its URL is non-blank after trailing spaces are trimmed,
			// so a URL of only spaces is skipped. The name is not checked, so a set URL with an
			// empty name gives an anchor with no text. Example: Link1 "a.aspx" named "A", Link2
			// blank, Link3 "c.aspx" named "C" yields Inicio, A, C, then the active item; no gap is
			// left for Link2.
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV10Link1))) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV10Link1 + "\">" + AV17LinkNom1 + "</a></li>";
			}
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV11Link2))) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV11Link2 + "\">" + AV18LinkNom2 + "</a></li>";
			}
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV12Link3))) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV12Link3 + "\">" + AV19LinkNom3 + "</a></li>";
			}
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV13Link4))) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV13Link4 + "\">" + AV20LinkNom4 + "</a></li>";
			}
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV14Link5))) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV14Link5 + "\">" + AV21LinkNom5 + "</a></li>";
			}
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV15Link6))) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV15Link6 + "\">" + AV22LinkNom6 + "</a></li>";
			}
			if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV16Link7))) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV16Link7 + "\">" + AV23LinkNom7 + "</a></li>";
			}
			// The active item is always added, even when AV24Objeto is empty.
			AV9Html = AV9Html + "        <li class=\"active\">" + AV24Objeto + "</li>";
			AV9Html = AV9Html + "      </ol>";
			AV9Html = AV9Html + "</section>";
			// Ends the run; with IsMain true this closes the context's connections.
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// There are no cursors, so nothing is allocated.
		/// </summary>
		public override void initialize( )
		{
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// Fields pair by position, not by AV number: AV17LinkNom1 goes with AV10Link1, and so on
		/// up to AV23LinkNom7 with AV16Link7.
		/// </summary>
		private string AV17LinkNom1 ;
		private string AV18LinkNom2 ;
		private string AV19LinkNom3 ;
		private string AV20LinkNom4 ;
		private string AV21LinkNom5 ;
		private string AV22LinkNom6 ;
		private string AV23LinkNom7 ;
		private string AV9Html ;
		private string AV25Titulo ;
		private string AV8Descripcion ;
		private string AV10Link1 ;
		private string AV11Link2 ;
		private string AV12Link3 ;
		private string AV13Link4 ;
		private string AV14Link5 ;
		private string AV15Link6 ;
		private string AV16Link7 ;
		private string AV24Objeto ;
		private string aP17_Html ;
	}

}
