/*
 * Maps a set of user codes to the list of project ids those users belong to. executePrivate passes
 * the codes to a dynamic cursor, and the __default helper builds its SQL at run time. That SQL
 * joins the two project tables, keeps rows whose user is in the list and whose registration-state
 * columns both equal 'A', and orders them by ProyId. The read loop then works as a control break
 * over that order, adding each ProyId once however many matching users share it. getResults copies
 * each fetched row into the one-element P004B2 buffers that initialize registered with the
 * provider.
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
	public class prc_get_proyid_list : GXProcedure {
		public prc_get_proyid_list( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_get_proyid_list( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}
		public void execute( GxSimpleCollection<string> aP0_RProyUsu ,
							 out GxSimpleCollection<string> aP1_CProyId )
		{
			this.AV8RProyUsu = aP0_RProyUsu;
			// A new collection is created on each call, so results never carry over from an
			// earlier run.
			this.AV9CProyId = new GxSimpleCollection<string>();
			initialize();
			executePrivate();
			aP1_CProyId=this.AV9CProyId;
		}

		public GxSimpleCollection<string> executeUdp( GxSimpleCollection<string> aP0_RProyUsu )
		{
			execute(aP0_RProyUsu, out aP1_CProyId);
			return AV9CProyId ;
		}

		public void executeSubmit( GxSimpleCollection<string> aP0_RProyUsu ,
								   out GxSimpleCollection<string> aP1_CProyId )
		{
			prc_get_proyid_list objprc_get_proyid_list;
			objprc_get_proyid_list = new prc_get_proyid_list();
			objprc_get_proyid_list.AV8RProyUsu = aP0_RProyUsu;
			objprc_get_proyid_list.AV9CProyId = new GxSimpleCollection<string>();
			objprc_get_proyid_list.context.SetSubmitInitialConfig(context);
			objprc_get_proyid_list.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objprc_get_proyid_list);
			aP1_CProyId=this.AV9CProyId;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_get_proyid_list)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The constraint values are handed to getDynamicStatement, which rebuilds the SQL from
			// them; only the user-code collection changes the statement text.
			pr_default.dynParam(0, new Object[]{ new Object[]{
												 A29RProyUsu ,
												 AV8RProyUsu ,
												 A21ProyEstReg ,
												 A518RProyEstReg } ,
												 new int[]{
												 7, 7, 10, 7, 10
												 }
			});
			/* Using cursor P004B2 */
			pr_default.execute(0);
			// Outer loop: one pass per distinct ProyId. A provider status of 101 ends it.
			while ( (pr_default.getStatus(0) != 101) )
			{
				BRK4B2 = false;
				A518RProyEstReg = P004B2_A518RProyEstReg[0];
				n518RProyEstReg = P004B2_n518RProyEstReg[0];
				A21ProyEstReg = P004B2_A21ProyEstReg[0];
				n21ProyEstReg = P004B2_n21ProyEstReg[0];
				A29RProyUsu = P004B2_A29RProyUsu[0];
				A16ProyId = P004B2_A16ProyId[0];
				A21ProyEstReg = P004B2_A21ProyEstReg[0];
				n21ProyEstReg = P004B2_n21ProyEstReg[0];
				// The group's id is added once, on the group's first row.
				AV9CProyId.Add(A16ProyId, 0);
				// The inner loop consumes every following row with the same ProyId. For example,
				// rows P1, P1, P2 give the result [P1, P2].
				while ( (pr_default.getStatus(0) != 101) && ( StringUtil.StrCmp(P004B2_A16ProyId[0], A16ProyId) == 0 ) )
				{
					BRK4B2 = false;
					A518RProyEstReg = P004B2_A518RProyEstReg[0];
					n518RProyEstReg = P004B2_n518RProyEstReg[0];
					A21ProyEstReg = P004B2_A21ProyEstReg[0];
					n21ProyEstReg = P004B2_n21ProyEstReg[0];
					A29RProyUsu = P004B2_A29RProyUsu[0];
					A21ProyEstReg = P004B2_A21ProyEstReg[0];
					n21ProyEstReg = P004B2_n21ProyEstReg[0];
					if ( ( StringUtil.StrCmp(A21ProyEstReg, "A") == 0 ) && ( AV8RProyUsu.IndexOf(StringUtil.RTrim( A29RProyUsu))>0 ) )
					{
						if ( StringUtil.StrCmp(A518RProyEstReg, "A") == 0 )
						{
						}
					}
					BRK4B2 = true;
					pr_default.readNext(0);
				}
				// The cursor advances here only when the inner loop did not advance it, so each
				// outer pass moves forward.
				if ( ! BRK4B2 )
				{
					BRK4B2 = true;
					pr_default.readNext(0);
				}
			}
			// The cursor is closed before cleanup, whether or not any rows were read.
			pr_default.close(0);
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
			scmdbuf = "";
			A29RProyUsu = "";
			A21ProyEstReg = "";
			A518RProyEstReg = "";
			P004B2_A518RProyEstReg = new string[] {""} ;
			P004B2_n518RProyEstReg = new bool[] {false} ;
			P004B2_A21ProyEstReg = new string[] {""} ;
			P004B2_n21ProyEstReg = new bool[] {false} ;
			P004B2_A29RProyUsu = new string[] {""} ;
			P004B2_A16ProyId = new string[] {""} ;
			A16ProyId = "";
			// The buffer arrays are registered in this order, and getResults fills them by the
			// same positions, so the two lists must stay aligned.
			pr_default = new DataStoreProvider(context, new prc_get_proyid_list__default(),
				new Object[][] {
					new Object[] {
					P004B2_A518RProyEstReg, P004B2_n518RProyEstReg, P004B2_A21ProyEstReg, P004B2_n21ProyEstReg, P004B2_A29RProyUsu, P004B2_A16ProyId
					}
				}
			);
			context.Gx_err = 0;
		}

		private string scmdbuf ;
		private bool BRK4B2 ;
		private bool n518RProyEstReg ;
		private bool n21ProyEstReg ;
		private string A29RProyUsu ;
		private string A21ProyEstReg ;
		private string A518RProyEstReg ;
		private string A16ProyId ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P004B2_A518RProyEstReg ;
		private bool[] P004B2_n518RProyEstReg ;
		private string[] P004B2_A21ProyEstReg ;
		private bool[] P004B2_n21ProyEstReg ;
		private string[] P004B2_A29RProyUsu ;
		private string[] P004B2_A16ProyId ;
		private GxSimpleCollection<string> aP1_CProyId ;
		private GxSimpleCollection<string> AV8RProyUsu ;
		private GxSimpleCollection<string> AV9CProyId ;
	}

	public class prc_get_proyid_list__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
			};
		}

		protected Object[] conditional_P004B2(IGxContext context, string A29RProyUsu, GxSimpleCollection<string> AV8RProyUsu, string A21ProyEstReg, string A518RProyEstReg )
		{
			String sWhereString = "" ;
			String scmdbuf = "SELECT T1.[RProyEstReg], T2.[ProyEstReg], T1.[RProyUsu], T1.[ProyId] FROM ([ACMPROY20] T1 INNER JOIN [ACMPROY10] T2 ON T2.[ProyId] = T1.[ProyId])";
			// ValueList turns the collection into an SQL Server IN list on T1.[RProyUsu], with the
			// values embedded in the text.
			scmdbuf = scmdbuf + " WHERE (" + new GxDbmsUtils(new GxSqlServer()).ValueList(AV8RProyUsu, "T1.[RProyUsu] IN (", ")") + ")";
			scmdbuf = scmdbuf + " and (T2.[ProyEstReg] = 'A')";
			scmdbuf = scmdbuf + " and (T1.[RProyEstReg] = 'A')";
			scmdbuf = scmdbuf + sWhereString;
			// The caller's control break relies on this ORDER BY, because rows for one ProyId must
			// be adjacent.
			scmdbuf = scmdbuf + " ORDER BY T1.[ProyId]";
			return new Object[]{scmdbuf, null};
		}

		public override Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints )
		{
			switch ( cursor )
			{
				case 0 :
					// The casts follow the order in which executePrivate packed the constraints.
					return conditional_P004B2(context, (string)dynConstraints[0], (GxSimpleCollection<string>)dynConstraints[1], (string)dynConstraints[2], (string)dynConstraints[3] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP004B2;
				prmP004B2 = new Object[] {
				};
				// The statement is dynamic and comes from getDynamicStatement. The parameter array
				// is empty because ValueList writes the values into the SQL itself.
				def= new CursorDef[] {
						new CursorDef("P004B2", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004B2, 100,GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Columns 1 to 4 arrive in SELECT order: RProyEstReg, ProyEstReg, RProyUsu,
				// ProyId. Null flags are recorded only for the first two.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					return;
			}
		}

		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
		}

	}

}
