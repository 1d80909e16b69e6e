/*
 * Runs one prepared statement against the Default data store and commits it; it takes no
 * parameters and returns nothing. initialize builds a provider for each of the two stores before
 * executePrivate uses them. The AFPrivado provider gets an empty cursor list, and the Default
 * provider gets a single cursor at index 0. executeSubmit does the same work on a fresh instance
 * queued to the thread pool, where exceptions are logged and rethrown.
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
	public class prc_completardatos_proyectos : GXProcedure {
		public prc_completardatos_proyectos( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_completardatos_proyectos( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}
		public void execute( )
		{
			initialize();
			executePrivate();
		}

		public void executeSubmit( )
		{
			prc_completardatos_proyectos objprc_completardatos_proyectos;
			objprc_completardatos_proyectos = new prc_completardatos_proyectos();
			objprc_completardatos_proyectos.context.SetSubmitInitialConfig(context);
			objprc_completardatos_proyectos.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objprc_completardatos_proyectos);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_completardatos_proyectos)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Cursor 0 is executed and closed at once, since no rows are read back from it.
			pr_default.execute(0);
			pr_default.close(0);
			// The commit comes after the close, under this procedure's name, so the statement's
			// changes become durable before cleanup ends the run.
			context.CommitDataStores("prc_completardatos_proyectos",pr_default);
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
			pr_afprivado = new DataStoreProvider(context, new prc_completardatos_proyectos__afprivado(),
				new Object[][] {
				}
			);
			pr_default = new DataStoreProvider(context, new prc_completardatos_proyectos__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private IDataStoreProvider pr_afprivado ;
	}

	/// <summary>
	/// Helper for the AFPrivado store. It declares no cursors, so getResults and setParameters have
	/// nothing to handle.
	/// </summary>
	public class prc_completardatos_proyectos__afprivado : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the empty definition array is built once and then shared by every
			// instance.
			if ( def == null )
			{
				def= new CursorDef[] {
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
		}

		public string getDataStoreName( )
		{
			return "AFPRIVADO";
		}

	}

}
