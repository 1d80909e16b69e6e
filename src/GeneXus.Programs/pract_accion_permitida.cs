/*
 * Checks whether a program code is among the resources the current web session allows.
 * executePrivate reads the list stored as JSON in the session, walks it in order, and sets the
 * boolean result on the first entry whose trimmed resource id equals the trimmed code. execute,
 * executeUdp and executeSubmit all load the same fields. initialize must run before executePrivate
 * because it creates the collection, the session handle and the item holder.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Programs;
using System;
namespace GeneXus.Programs {
	public class pract_accion_permitida : GXProcedure {
		/// <summary>
		/// Standalone entry: this instance owns a fresh context, so cleanup also closes that
		/// context's connections.
		/// </summary>
		public pract_accion_permitida( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Nested call: the instance shares the caller's context and leaves its connections open.
		/// </summary>
		public pract_accion_permitida( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}
		public void execute( string aP0_PgmCod ,
							 out bool aP1_BOOLEAN )
		{
			this.AV8PgmCod = aP0_PgmCod;
			this.AV12BOOLEAN = false ;
			initialize();
			executePrivate();
			aP1_BOOLEAN=this.AV12BOOLEAN;
		}

		public bool executeUdp( string aP0_PgmCod )
		{
			// aP1_BOOLEAN only receives the out value; the value returned is read back from
			// AV12BOOLEAN.
			execute(aP0_PgmCod, out aP1_BOOLEAN);
			return AV12BOOLEAN ;
		}

		public void executeSubmit( string aP0_PgmCod ,
								   out bool aP1_BOOLEAN )
		{
			pract_accion_permitida objpract_accion_permitida;
			objpract_accion_permitida = new pract_accion_permitida();
			objpract_accion_permitida.AV8PgmCod = aP0_PgmCod;
			objpract_accion_permitida.AV12BOOLEAN = false ;
			objpract_accion_permitida.context.SetSubmitInitialConfig(context);
			objpract_accion_permitida.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objpract_accion_permitida);
			aP1_BOOLEAN=this.AV12BOOLEAN;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pract_accion_permitida)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			AV12BOOLEAN = false;
			AV9WS_OBTENER_USUARIOSDT_Programa.FromJSonString(AV10WEBSESSION.Get("SES_PROGRAMAS_PERM"), null);
			AV16GXV1 = 1;
			// GeneXus collections are indexed from 1, so the loop runs from 1 up to Count
			// inclusive.
			while ( AV16GXV1 <= AV9WS_OBTENER_USUARIOSDT_Programa.Count )
			{
				AV11Programas_ITEM = ((SdtSDT_SEG_RECURSOS)AV9WS_OBTENER_USUARIOSDT_Programa.Item(AV16GXV1));
				// Both sides are trimmed, so " P01 " matches "P01". The loop stops at the first
				// hit. If no entry matches, or the list is empty, the result stays false.
				if ( StringUtil.StrCmp(StringUtil.Trim( AV11Programas_ITEM.gxTpr_Recu_id), StringUtil.Trim( AV8PgmCod)) == 0 )
				{
					AV12BOOLEAN = true;
					break;
				}
				AV16GXV1 = (int)(AV16GXV1+1);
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
			AV9WS_OBTENER_USUARIOSDT_Programa = new GXBaseCollection<SdtSDT_SEG_RECURSOS>( context, "SDT_SEG_RECURSOS", "WSModuloSeguridad");
			AV10WEBSESSION = context.GetSession();
			AV11Programas_ITEM = new SdtSDT_SEG_RECURSOS(context);
			context.Gx_err = 0;
		}

		private int AV16GXV1 ;
		private bool AV12BOOLEAN ;
		private string AV8PgmCod ;
		private IGxSession AV10WEBSESSION ;
		private bool aP1_BOOLEAN ;
		private GXBaseCollection<SdtSDT_SEG_RECURSOS> AV9WS_OBTENER_USUARIOSDT_Programa ;
		private SdtSDT_SEG_RECURSOS AV11Programas_ITEM ;
	}

}
