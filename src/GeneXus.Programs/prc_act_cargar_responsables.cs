/*
 * Builds, for one project id, a list of active users, each marked with whether they already have
 * an active responsible row on that project. executePrivate walks cursor 0, which returns users
 * whose ACMUSRPWD row has OrgEstado 'ACT', together with their area name. For each user, S111 runs
 * cursor 1, a TOP 1 lookup in ACMPROY20, to set AV12Marca_Flag to 0 or 1. Each row becomes an item
 * with checkbox HTML, the user code and a bold name with the area, and the finished list is sorted
 * by UsuarioNombre. The SQL and the column-to-buffer mapping live in
 * prc_act_cargar_responsables__default; initialize must run first because it creates pr_default
 * and the one-element buffer arrays the cursors fill.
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
	public class prc_act_cargar_responsables : GXProcedure {
		public prc_act_cargar_responsables( ) : base()
      {
			context = new GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
		}
		public prc_act_cargar_responsables(IGxContext context)
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}
		public void release( )
		{
		}
		public void execute( string aP0_ProyId ,
                        out GXBaseCollection<Sdtsdt_responsables_proyectos> aP1_sdt_responsables_proyectos )
		{
			this.AV8ProyId = aP0_ProyId;
			// A new collection per call means the output holds only rows from this run.
			this.AV9sdt_responsables_proyectos = new GXBaseCollection<Sdtsdt_responsables_proyectos>( context, "sdt_responsables_proyectos", "Intranetu8") ;
			initialize();
			executePrivate();
			aP1_sdt_responsables_proyectos=this.AV9sdt_responsables_proyectos;
		}
		public GXBaseCollection<Sdtsdt_responsables_proyectos> executeUdp( string aP0_ProyId )
		{
			execute(aP0_ProyId, out aP1_sdt_responsables_proyectos);
			return AV9sdt_responsables_proyectos;
		}
		public void executeSubmit( string aP0_ProyId ,
                                 out GXBaseCollection<Sdtsdt_responsables_proyectos> aP1_sdt_responsables_proyectos )
		{
			prc_act_cargar_responsables objprc_act_cargar_responsables;
			objprc_act_cargar_responsables = new prc_act_cargar_responsables();
			objprc_act_cargar_responsables.AV8ProyId = aP0_ProyId;
			objprc_act_cargar_responsables.AV9sdt_responsables_proyectos = new GXBaseCollection<Sdtsdt_responsables_proyectos>( context, "sdt_responsables_proyectos", "Intranetu8") ;
			objprc_act_cargar_responsables.context.SetSubmitInitialConfig(context);
			objprc_act_cargar_responsables.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objprc_act_cargar_responsables);
			aP1_sdt_responsables_proyectos=this.AV9sdt_responsables_proyectos;
		}

		private void executePrivateCatch(Object stateInfo)
		{
			try
			{
				((prc_act_cargar_responsables)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			/* Using cursor P002R2 */
			pr_default.execute(0);
			while ( (pr_default.getStatus(0) != 101) )
			{
				// The P002R2_ arrays hold just the current row and are overwritten by each
				// readNext, so values are copied out before advancing.
				A45OrgAreId = P002R2_A45OrgAreId[0];
				n45OrgAreId = P002R2_n45OrgAreId[0];
				A390OrgEstado = P002R2_A390OrgEstado[0];
				n390OrgEstado = P002R2_n390OrgEstado[0];
				A43OrgCUseCod = P002R2_A43OrgCUseCod[0];
				A382OrgAreNom = P002R2_A382OrgAreNom[0];
				n382OrgAreNom = P002R2_n382OrgAreNom[0];
				A383OrgCNomC = P002R2_A383OrgCNomC[0];
				n383OrgCNomC = P002R2_n383OrgCNomC[0];
				A382OrgAreNom = P002R2_A382OrgAreNom[0];
				n382OrgAreNom = P002R2_n382OrgAreNom[0];
				A390OrgEstado = P002R2_A390OrgEstado[0];
				n390OrgEstado = P002R2_n390OrgEstado[0];
				// S111 reads AV11RProyUsu as the user parameter of cursor 1, so it must be set
				// before the call.
				AV11RProyUsu = A43OrgCUseCod;
				S111 ();
				if (returnInSub) 
				{
					// On an early exit, cursor 0 is closed and cleanup runs here, and the list is
					// returned unsorted.
					pr_default.close(0);
					this.cleanup();
					if (true) return;
				}
				// A fresh item per row keeps fields from the previous user out of this one.
				AV10sdt_responsables_proyectositem = new Sdtsdt_responsables_proyectos(context);
				// Flag 0 shows an empty square icon (fa-square-o) and flag 1 a checked one
				// (fa-check-square-o); the flag itself is also kept in Marca_flag.
				if ( AV12Marca_Flag == 0 )
				{
					AV10sdt_responsables_proyectositem.gxTpr_Marca_html = "<div><i class=\"fa fa-icon-act fa-square-o\" aria-hidden=\"true\"></i></div>";
				}
				else
				{
					AV10sdt_responsables_proyectositem.gxTpr_Marca_html = "<div><i class=\"fa fa-icon-act fa-check-square-o\" aria-hidden=\"true\"></i></div>";
				}
				AV10sdt_responsables_proyectositem.gxTpr_Marca_flag = AV12Marca_Flag;
				AV10sdt_responsables_proyectositem.gxTpr_Usuariocod = A43OrgCUseCod;
				// For name N and area A this yields "<B>N</B> [A]".
				AV10sdt_responsables_proyectositem.gxTpr_Usuarionombre = "<B>" + A383OrgCNomC + "</B> [" + A382OrgAreNom + "]";
				AV9sdt_responsables_proyectos.Add(AV10sdt_responsables_proyectositem, 0);
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// Cursor 0 comes back ordered by user code; this re-sorts by the display string, and
			// since every one starts with "<B>", the order is by full name, then area.
			AV9sdt_responsables_proyectos.Sort("UsuarioNombre");
			this.cleanup();
		}

		/// <summary>
		/// Resetting the flag to 0 first keeps a match found for the previous user from carrying
		/// over when this user has none.
		/// </summary>
		protected void S111( )
		{
			/* 'TRAER_EXISTE_ACTREQU_PROY' Routine */
			AV12Marca_Flag = 0;
			/* Using cursor P002R3 */
			pr_default.execute(1, new Object[] {AV8ProyId, AV11RProyUsu});
			// Cursor 1 returns at most one row (TOP 1) and the loop also breaks after the first,
			// so finding any row is what sets the flag to 1.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A29RProyUsu = P002R3_A29RProyUsu[0];
				A16ProyId = P002R3_A16ProyId[0];
				A518RProyEstReg = P002R3_A518RProyEstReg[0];
				n518RProyEstReg = P002R3_n518RProyEstReg[0];
				AV12Marca_Flag = 1;
				break;
			}
			// Closing cursor 1 on every call lets the next user's lookup execute it again with new
			// parameters.
			pr_default.close(1);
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
			P002R2_A45OrgAreId = new long[1] ;
			P002R2_n45OrgAreId = new bool[] {false} ;
			P002R2_A390OrgEstado = new string[] {""} ;
			P002R2_n390OrgEstado = new bool[] {false} ;
			P002R2_A43OrgCUseCod = new string[] {""} ;
			P002R2_A382OrgAreNom = new string[] {""} ;
			P002R2_n382OrgAreNom = new bool[] {false} ;
			P002R2_A383OrgCNomC = new string[] {""} ;
			P002R2_n383OrgCNomC = new bool[] {false} ;
			A390OrgEstado = "";
			A43OrgCUseCod = "";
			A382OrgAreNom = "";
			A383OrgCNomC = "";
			AV11RProyUsu = "";
			AV10sdt_responsables_proyectositem = new Sdtsdt_responsables_proyectos(context);
			P002R3_A29RProyUsu = new string[] {""} ;
			P002R3_A16ProyId = new string[] {""} ;
			P002R3_A518RProyEstReg = new string[] {""} ;
			P002R3_n518RProyEstReg = new bool[] {false} ;
			A29RProyUsu = "";
			A16ProyId = "";
			A518RProyEstReg = "";
			// The inner arrays are in cursor order, cursor 0 then cursor 1, and their positions
			// are the buf indexes that getResults writes, so both lists must change together.
			pr_default = new DataStoreProvider(context, new prc_act_cargar_responsables__default(),
				new Object[][] {
					new Object[] {
					P002R2_A45OrgAreId, P002R2_n45OrgAreId, P002R2_A390OrgEstado, P002R2_n390OrgEstado, P002R2_A43OrgCUseCod, P002R2_A382OrgAreNom, P002R2_n382OrgAreNom, P002R2_A383OrgCNomC, P002R2_n383OrgCNomC
					}
					, new Object[] {
					P002R3_A29RProyUsu, P002R3_A16ProyId, P002R3_A518RProyEstReg, P002R3_n518RProyEstReg
					}
				}
			);
			/* Execute Start event if defined. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// Set to 0 or 1 by S111 for the user being processed.
		/// </summary>
		private short AV12Marca_Flag ;
		private long A45OrgAreId ;
		private string scmdbuf ;
		private string A390OrgEstado ;
		private bool n45OrgAreId ;
		private bool n390OrgEstado ;
		private bool n382OrgAreNom ;
		private bool n383OrgCNomC ;
		private bool returnInSub ;
		private bool n518RProyEstReg ;
		private string AV8ProyId ;
		private string A43OrgCUseCod ;
		private string A382OrgAreNom ;
		private string A383OrgCNomC ;
		private string AV11RProyUsu ;
		private string A29RProyUsu ;
		private string A16ProyId ;
		private string A518RProyEstReg ;
		private IGxDataStore dsAFPrivado;
		private IGxDataStore dsDefault;
		private IDataStoreProvider pr_default ;
		private long[] P002R2_A45OrgAreId ;
		private bool[] P002R2_n45OrgAreId ;
		private string[] P002R2_A390OrgEstado ;
		private bool[] P002R2_n390OrgEstado ;
		private string[] P002R2_A43OrgCUseCod ;
		private string[] P002R2_A382OrgAreNom ;
		private bool[] P002R2_n382OrgAreNom ;
		private string[] P002R2_A383OrgCNomC ;
		private bool[] P002R2_n383OrgCNomC ;
		private string[] P002R3_A29RProyUsu ;
		private string[] P002R3_A16ProyId ;
		private string[] P002R3_A518RProyEstReg ;
		private bool[] P002R3_n518RProyEstReg ;
		/// <summary>
		/// Only the out target for executeUdp's call to execute; the value returned is
		/// AV9sdt_responsables_proyectos.
		/// </summary>
		private GXBaseCollection<Sdtsdt_responsables_proyectos> aP1_sdt_responsables_proyectos ;
		private GXBaseCollection<Sdtsdt_responsables_proyectos> AV9sdt_responsables_proyectos ;
		private Sdtsdt_responsables_proyectos AV10sdt_responsables_proyectositem ;
	}

	public class prc_act_cargar_responsables__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		/// <summary>
		/// Static, so every instance shares one set of cursor definitions, built on the first
		/// getCursors call.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				Object[] prmP002R2;
				prmP002R2 = new Object[] {
				};
				Object[] prmP002R3;
				prmP002R3 = new Object[] {
				new ParDef("@AV8ProyId",GXType.NChar,20,0) ,
				new ParDef("@AV11RProyUsu",GXType.NChar,20,0)
				};
				// In P002R2 the WHERE on T2.OrgEstado drops users with no ACMUSRPWD row despite
				// the LEFT JOIN. The ORGA join matches on three columns and leaves OrgAreNom null
				// when no area matches. P002R3 reads with NOLOCK and takes both parameters as
				// 20-character NChar values.
				def= new CursorDef[] {
					new CursorDef("P002R2", "SELECT T1.[OrgAreId], T2.[OrgEstado], T1.[OrgCUseCod], T3.[OrgAreNom], T1.[OrgCNomC] FROM (([ORGC] T1 LEFT JOIN [ACMUSRPWD] T2 ON T2.[UseCod] = T1.[OrgCUseCod]) LEFT JOIN [ORGA] T3 ON T3.[OrgAreId] = T1.[OrgAreId] AND T3.[OrgAreAno] = T1.[OrgAreAno] AND T3.[OrgEntOrg] = T1.[OrgEntOrg]) WHERE T2.[OrgEstado] = 'ACT' ORDER BY T1.[OrgCUseCod] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002R2,100, GxCacheFrequency.OFF,true,false ),
					new CursorDef("P002R3", "SELECT TOP 1 [RProyUsu], [ProyId], [RProyEstReg] FROM [ACMPROY20] WITH(NOLOCK) WHERE ([ProyId] = @AV8ProyId) AND ([RProyUsu] = @AV11RProyUsu) AND [RProyEstReg] = 'A' ORDER BY [RProyUsu] , [ProyId]  OPTION (OPTIMIZE FOR (@AV8ProyId UNKNOWN, @AV11RProyUsu UNKNOWN)) ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002R3,1, GxCacheFrequency.OFF,false,true )
				};
			 }
		}

		public void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
			switch ( cursor )
			{
				// Result columns 1 to 5 fill buf[0] to buf[8], with a wasNull flag after each
				// nullable column; OrgEstado is read as a fixed 10-character string and OrgCUseCod
				// as 20.
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 10);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getString(3, 20);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					((string[]) buf[7])[0] = rslt.getVarchar(5);
					((bool[]) buf[8])[0] = rslt.wasNull(5);
					return;
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 20);
					((string[]) buf[1])[0] = rslt.getString(2, 20);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					return;
			}
		}

		public void setParameters( int cursor ,
                                    IFieldSetter stmt ,
                                    Object[] parms )
		{
			switch ( cursor )
			{
				// Only cursor 1 has parameters, bound in the order of the array S111 passes:
				// project id, then user code.
				case 1 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
			}
		}

	}

}
