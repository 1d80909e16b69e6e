/*
 * Returns a collection of distinct project responsibles with their full names. It reads every
 * project whose state is not 'E', joined to ORGC and sorted by responsible code. A control-break
 * loop over the sorted rows then adds one SdtSDT_RESPONSABLE per distinct non-blank code.
 * Standalone instances own and close their connections; nested ones share the caller's. initialize
 * must precede executePrivate, because it creates the row buffers, the first item and the cursor
 * provider.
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
	public class prc_get_responsables : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: creates its own context; IsMain true makes cleanup close the
		/// connections.
		/// </summary>
		public prc_get_responsables( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Nested constructor: uses the caller's context and leaves its connections open.
		/// </summary>
		public prc_get_responsables( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// executePrivate replaces the collection created here; the out value is the collection the
		/// run built.
		/// </summary>
		public void execute( out GXBaseCollection<SdtSDT_RESPONSABLE> aP0_SDT_RESPONSABLE )
		{
			this.AV8SDT_RESPONSABLE = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8") ;
			initialize();
			executePrivate();
			aP0_SDT_RESPONSABLE=this.AV8SDT_RESPONSABLE;
		}

		public GXBaseCollection<SdtSDT_RESPONSABLE> executeUdp( )
		{
			execute(out aP0_SDT_RESPONSABLE);
			return AV8SDT_RESPONSABLE;
		}

		/// <summary>
		/// Queues a new instance on the thread pool. The out collection is this instance's field,
		/// not the worker's result.
		/// </summary>
		public void executeSubmit( out GXBaseCollection<SdtSDT_RESPONSABLE> aP0_SDT_RESPONSABLE )
		{
			prc_get_responsables objprc_get_responsables;
			objprc_get_responsables = new prc_get_responsables();
			objprc_get_responsables.AV8SDT_RESPONSABLE = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8") ;
			objprc_get_responsables.context.SetSubmitInitialConfig(context);
			objprc_get_responsables.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),objprc_get_responsables);
			aP0_SDT_RESPONSABLE=this.AV8SDT_RESPONSABLE;
		}

		/// <summary>
		/// Logs any worker exception under "Design" and rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_get_responsables)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Control break: the outer loop handles the first row of each code, and the inner loop
			// consumes every row with that code. For example, codes R1, R1, R2 give two items, R1
			// and R2, with R1's name taken from its first row.
			AV8SDT_RESPONSABLE = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8") ;
			/* Using cursor P004V2 */
			pr_default.execute(0);
			while ( (pr_default.getStatus(0) != 101) )
			{
				BRK4V2 = false;
				A19ProyResponsable = P004V2_A19ProyResponsable[0];
				n19ProyResponsable = P004V2_n19ProyResponsable[0];
				A21ProyEstReg = P004V2_A21ProyEstReg[0];
				n21ProyEstReg = P004V2_n21ProyEstReg[0];
				A16ProyId = P004V2_A16ProyId[0];
				A477ProyNomUsuSel = P004V2_A477ProyNomUsuSel[0];
				// A blank or spaces-only code still forms a group and is consumed, but it adds no
				// item.
				if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( A19ProyResponsable))) )
				{
					AV9SDT_RESPONSABLE_item.gxTpr_Resusecod = A19ProyResponsable;
					AV9SDT_RESPONSABLE_item.gxTpr_Resusenomcom = A477ProyNomUsuSel;
					AV8SDT_RESPONSABLE.Add(AV9SDT_RESPONSABLE_item, 0);
					// Creates a new item for the next group rather than refilling the one just
					// added to the collection.
					AV9SDT_RESPONSABLE_item = new SdtSDT_RESPONSABLE(context);
				}
				// On the first pass the buffer still holds the group's own row, so this loop
				// consumes it. It stops at a different code or when the rows run out.
				while ( (pr_default.getStatus(0) != 101) && ( StringUtil.StrCmp(P004V2_A19ProyResponsable[0], A19ProyResponsable) == 0 ) )
				{
					BRK4V2 = false;
					A21ProyEstReg = P004V2_A21ProyEstReg[0];
					n21ProyEstReg = P004V2_n21ProyEstReg[0];
					A16ProyId = P004V2_A16ProyId[0];
					BRK4V2 = true;
					pr_default.readNext(0);
				}
				// Advances here when the inner loop read nothing, so the outer loop never handles
				// the same row twice.
				if ( ! BRK4V2 )
				{
					BRK4V2 = true;
					pr_default.readNext(0);
				}
			}
			pr_default.close(0);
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
		/// Buffer arrays are listed in the same order as getResults writes the buf slots. The item
		/// is created here so the first group has a target.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P004V2_A19ProyResponsable = new string[] {""} ;
			P004V2_n19ProyResponsable = new bool[] {false} ;
			P004V2_A21ProyEstReg = new string[] {""} ;
			P004V2_n21ProyEstReg = new bool[] {false} ;
			P004V2_A16ProyId = new string[] {""} ;
			P004V2_A477ProyNomUsuSel = new string[] {""} ;
			A19ProyResponsable = "";
			A21ProyEstReg = "";
			A16ProyId = "";
			A477ProyNomUsuSel = "";
			AV9SDT_RESPONSABLE_item = new SdtSDT_RESPONSABLE(context);
			pr_default = new DataStoreProvider(context, new prc_get_responsables__default(),
				new Object[][] {
					new Object[] {
					P004V2_A19ProyResponsable, P004V2_n19ProyResponsable, P004V2_A21ProyEstReg, P004V2_n21ProyEstReg, P004V2_A16ProyId, P004V2_A477ProyNomUsuSel
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string scmdbuf ;
		private bool BRK4V2 ;
		private bool n19ProyResponsable ;
		private bool n21ProyEstReg ;
		private string A19ProyResponsable ;
		private string A21ProyEstReg ;
		private string A16ProyId ;
		private string A477ProyNomUsuSel ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P004V2_A19ProyResponsable ;
		private bool[] P004V2_n19ProyResponsable ;
		private string[] P004V2_A21ProyEstReg ;
		private bool[] P004V2_n21ProyEstReg ;
		private string[] P004V2_A16ProyId ;
		private string[] P004V2_A477ProyNomUsuSel ;
		private GXBaseCollection<SdtSDT_RESPONSABLE> aP0_SDT_RESPONSABLE ;
		private GXBaseCollection<SdtSDT_RESPONSABLE> AV8SDT_RESPONSABLE ;
		private SdtSDT_RESPONSABLE AV9SDT_RESPONSABLE_item ;
	}

	public class prc_get_responsables__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			 };
		}

		/// <summary>
		/// Static, so it is built once and shared by all instances.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[1];
				// Because of the inner join, a project whose responsible has no ORGC row is absent
				// from the result. The ORDER BY is what lets the control break group equal codes,
				// and OrgCNomC is returned under the alias ProyNomUsuSel.
				def[0] = new CursorDef("P004V2", "SELECT T1.[ProyResponsable], T1.[ProyEstReg], T1.[ProyId], T2.[OrgCNomC] AS ProyNomUsuSel FROM ([ACMPROY10] T1 WITH (NOLOCK) INNER JOIN [ORGC] T2 WITH (NOLOCK) ON T2.[OrgCUseCod] = T1.[ProyResponsable]) WHERE (T1.[ProyEstReg] <> 'E') ORDER BY T1.[ProyResponsable] ", true, GxErrorMask.GX_NOMASK, false, this,1,0,false ,false );
			}
		}

		/// <summary>
		/// Fills the slots in the order set by initialize; the name is read as a 20-character
		/// fixed-width value.
		/// </summary>
		public override void getResults( int cursor ,
												 IFieldGetter rslt ,
												 Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 10);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 1);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getString(3, 20);
					((string[]) buf[5])[0] = rslt.getString(4, 20);
					return;
			}
		}

		/// <summary>
		/// Cursor 0 takes no parameters.
		/// </summary>
		protected Object[] getParameters( int cursor ,
												 object[] buf )
		{
				switch ( cursor )
				{
					case 0 :
						return null ;
				}
			 return null;
		}
	}

}
