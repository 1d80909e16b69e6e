/*
 * Returns one entry per user who is an active responsible (RProyEstReg 'A') on at least one active
 * project (ProyEstReg 'A'), giving the user code and full name. Cursor P004W2 joins ACMPROY20 to
 * ACMPROY10 and orders by RProyUsu, so each user's rows arrive together. executePrivate takes the
 * first row of each run of equal codes and adds an item unless the code is blank. An inner loop
 * then reads past the rest of that run, so the full name comes from the first row of the group.
 */
using System;
using System.Threading;
using System.Web.Security;
using System.Security.Principal;
using GeneXus.Application;
using Microsoft.AspNetCore.Http;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Configuration;
using GeneXus.Reports;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Messaging;
using GeneXus.Mail;
using GeneXus.Procedure;
namespace GeneXus.Programs {
	public class prc_get_responsablesdesarrollo : GXProcedure {
		public prc_get_responsablesdesarrollo( ) : base()
      {
			context = new GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
		}
		public prc_get_responsablesdesarrollo(IGxContext context)
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}
		public void release( )
		{
		}
		public void execute( out GXBaseCollection<SdtSDT_RESPONSABLE> aP0_SDT_RESPONSABLE )
		{
			this.AV8SDT_RESPONSABLE = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8") ;
			initialize();
			executePrivate();
			aP0_SDT_RESPONSABLE=this.AV8SDT_RESPONSABLE;
		}
		public GXBaseCollection<SdtSDT_RESPONSABLE> executeUdp( )
		{
			// The out value lands in the aP0_SDT_RESPONSABLE field, and the same collection is
			// also returned.
			execute(out aP0_SDT_RESPONSABLE);
			return AV8SDT_RESPONSABLE;
		}
		public void executeSubmit( out GXBaseCollection<SdtSDT_RESPONSABLE> aP0_SDT_RESPONSABLE )
		{
			prc_get_responsablesdesarrollo objprc_get_responsablesdesarrollo;
			objprc_get_responsablesdesarrollo = new prc_get_responsablesdesarrollo();
			objprc_get_responsablesdesarrollo.AV8SDT_RESPONSABLE = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8") ;
			// The queued instance has its own context, set up from this one by
			// SetSubmitInitialConfig, and runs after this method returns.
			objprc_get_responsablesdesarrollo.context.SetSubmitInitialConfig(context);
			objprc_get_responsablesdesarrollo.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objprc_get_responsablesdesarrollo);
			aP0_SDT_RESPONSABLE=this.AV8SDT_RESPONSABLE;
		}

		private void executePrivateCatch(Object stateInfo)
		{
			try
			{
				((prc_get_responsablesdesarrollo)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			// This replaces the collection made in execute; execute reads the field only after
			// this method finishes, so the caller gets this one.
			AV8SDT_RESPONSABLE = new GXBaseCollection<SdtSDT_RESPONSABLE>( context, "SDT_RESPONSABLE", "Intranetu8") ;
			/* Using cursor P004W2 */
			pr_default.execute(0);
			while ( (pr_default.getStatus(0) != 101) )
			{
				// BRK4W2 records whether the inner loop already moved the cursor past this row.
				BRK4W2 = false;
				// The P004W2_ arrays hold only the current row and each readNext overwrites them,
				// so values are copied into fields first.
				A518RProyEstReg = P004W2_A518RProyEstReg[0];
				n518RProyEstReg = P004W2_n518RProyEstReg[0];
				A21ProyEstReg = P004W2_A21ProyEstReg[0];
				n21ProyEstReg = P004W2_n21ProyEstReg[0];
				A29RProyUsu = P004W2_A29RProyUsu[0];
				A16ProyId = P004W2_A16ProyId[0];
				A523RProyUseNomCom = P004W2_A523RProyUseNomCom[0];
				A21ProyEstReg = P004W2_A21ProyEstReg[0];
				n21ProyEstReg = P004W2_n21ProyEstReg[0];
				// A code that is empty or only spaces after RTrim adds nothing, but its rows are
				// still skipped by the inner loop.
				if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( A29RProyUsu))) )
				{
					AV9SDT_RESPONSABLE_item.gxTpr_Resusecod = A29RProyUsu;
					AV9SDT_RESPONSABLE_item.gxTpr_Resusenomcom = A523RProyUseNomCom;
					AV8SDT_RESPONSABLE.Add(AV9SDT_RESPONSABLE_item, 0);
					// A new item is made after each Add so the next user's values are not written
					// into the object just added.
					AV9SDT_RESPONSABLE_item = new SdtSDT_RESPONSABLE(context);
				}
				// Rows are read until the code changes. The first pass compares the current row
				// with itself, so it always advances at least once. For codes U1, U1, U2: U1 is
				// added, both U1 rows are read past, and the loop stops with U2 in the buffers for
				// the next outer pass.
				while ( (pr_default.getStatus(0) != 101) && ( StringUtil.StrCmp(P004W2_A29RProyUsu[0], A29RProyUsu) == 0 ) )
				{
					BRK4W2 = false;
					A518RProyEstReg = P004W2_A518RProyEstReg[0];
					n518RProyEstReg = P004W2_n518RProyEstReg[0];
					A21ProyEstReg = P004W2_A21ProyEstReg[0];
					n21ProyEstReg = P004W2_n21ProyEstReg[0];
					A16ProyId = P004W2_A16ProyId[0];
					A21ProyEstReg = P004W2_A21ProyEstReg[0];
					n21ProyEstReg = P004W2_n21ProyEstReg[0];
					BRK4W2 = true;
					pr_default.readNext(0);
				}
				if ( !BRK4W2 )
				{
					BRK4W2 = true;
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
			// exitApplication runs whether or not this instance owns its context.
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			scmdbuf = "";
			P004W2_A518RProyEstReg = new string[] {""} ;
			P004W2_n518RProyEstReg = new bool[] {false} ;
			P004W2_A21ProyEstReg = new string[] {""} ;
			P004W2_n21ProyEstReg = new bool[] {false} ;
			P004W2_A29RProyUsu = new string[] {""} ;
			P004W2_A16ProyId = new string[] {""} ;
			P004W2_A523RProyUseNomCom = new string[] {""} ;
			A518RProyEstReg = "";
			A21ProyEstReg = "";
			A29RProyUsu = "";
			A16ProyId = "";
			A523RProyUseNomCom = "";
			AV9SDT_RESPONSABLE_item = new SdtSDT_RESPONSABLE(context);
			// The array positions are the buf indexes getResults fills for cursor 0.
			pr_default = new DataStoreProvider(context, new prc_get_responsablesdesarrollo__default(),
				new Object[][] {
					new Object[] {
					P004W2_A518RProyEstReg, P004W2_n518RProyEstReg, P004W2_A21ProyEstReg, P004W2_n21ProyEstReg, P004W2_A29RProyUsu, P004W2_A16ProyId, P004W2_A523RProyUseNomCom
					}
				}
			);
			/* Execute Start event if defined. */
			context.Gx_err = 0;
		}

		private string scmdbuf ;
		/// <summary>
		/// True once the cursor has advanced past the current group.
		/// </summary>
		private bool BRK4W2 ;
		private bool n518RProyEstReg ;
		private bool n21ProyEstReg ;
		private string A518RProyEstReg ;
		private string A21ProyEstReg ;
		private string A29RProyUsu ;
		private string A16ProyId ;
		private string A523RProyUseNomCom ;
		private IGxDataStore dsAFPrivado;
		private IGxDataStore dsDefault;
		private IDataStoreProvider pr_default ;
		private string[] P004W2_A518RProyEstReg ;
		private bool[] P004W2_n518RProyEstReg ;
		private string[] P004W2_A21ProyEstReg ;
		private bool[] P004W2_n21ProyEstReg ;
		private string[] P004W2_A29RProyUsu ;
		private string[] P004W2_A16ProyId ;
		private string[] P004W2_A523RProyUseNomCom ;
		private GXBaseCollection<SdtSDT_RESPONSABLE> aP0_SDT_RESPONSABLE ;
		private GXBaseCollection<SdtSDT_RESPONSABLE> AV8SDT_RESPONSABLE ;
		private SdtSDT_RESPONSABLE AV9SDT_RESPONSABLE_item ;
	}

	public class prc_get_responsablesdesarrollo__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so all instances share the definitions built on the first getCursors call.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				Object[] prmP004W2;
				prmP004W2 = new Object[] {
				};
				// Grouping in executePrivate depends on ORDER BY RProyUsu; without it, one user's
				// rows could be split and the user listed more than once. The inner join keeps
				// only responsible rows whose project exists in ACMPROY10 with ProyEstReg 'A'.
				def= new CursorDef[] {
					new CursorDef("P004W2", "SELECT T1.[RProyEstReg], T2.[ProyEstReg], T1.[RProyUsu], T1.[ProyId], T1.[RProyUseNomCom] FROM ([ACMPROY20] T1 INNER JOIN [ACMPROY10] T2 ON T2.[ProyId] = T1.[ProyId]) WHERE (T2.[ProyEstReg] = 'A') AND (T1.[RProyEstReg] = 'A') ORDER BY T1.[RProyUsu] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004W2,100, GxCacheFrequency.OFF,true,false )
				};
			 }
		}

		public void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
			switch ( cursor )
			{
				// Columns 1 to 5 go to buf[0] to buf[6]; only the two status columns carry wasNull
				// flags.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					return;
			}
		}

		/// <summary>
		/// Left empty because P004W2 takes no parameters.
		/// </summary>
		public void setParameters( int cursor ,
                                    IFieldSetter stmt ,
                                    Object[] parms )
		{
		}

	}

}
