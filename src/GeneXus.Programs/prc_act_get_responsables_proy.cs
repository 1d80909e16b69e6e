/*
 * Builds the HTML for the responsible users of one project. Cursor 0 lists the project's users
 * whose row state is 'A', in user order. For each user, S122 runs cursor 1 to look up that user's
 * ORGC record and appends one initials badge to AV8ProyRespHTML. S111 then wraps the badges in two
 * container divs, or emits a lone "+" element when no badge was produced. initialize must run
 * before executePrivate, because it creates the row buffers and the provider that both cursors
 * use.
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
	public class prc_act_get_responsables_proy : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: creates its own context and loads the configured data stores.
		/// IsMain true makes cleanup close the connections when the run ends.
		/// </summary>
		public prc_act_get_responsables_proy( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Nested constructor: reuses the caller's context and its open connections. IsMain false
		/// makes cleanup leave those connections open for the caller.
		/// </summary>
		public prc_act_get_responsables_proy( IGxContext context )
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
		/// Stores the project id and clears the output. It then allocates buffers and the provider
		/// through initialize, runs the build and copies the HTML to the out parameter.
		/// </summary>
		public void execute( string aP0_ProyId ,
                           out string aP1_ProyRespHTML )
		{
			this.AV9ProyId = aP0_ProyId;
			this.AV8ProyRespHTML = "" ;
			initialize();
			executePrivate();
			aP1_ProyRespHTML=this.AV8ProyRespHTML;
		}

		/// <summary>
		/// Function-style wrapper over execute that returns the HTML. The out target is a field
		/// used only to satisfy execute's signature.
		/// </summary>
		public string executeUdp( string aP0_ProyId )
		{
			execute(aP0_ProyId, out aP1_ProyRespHTML);
			return AV8ProyRespHTML ;
		}

		/// <summary>
		/// Copies the input into a new instance that shares the caller's submit configuration, then
		/// queues that instance on the thread pool. The out value is read from this instance's
		/// field, not from the queued worker's result.
		/// </summary>
		public void executeSubmit( string aP0_ProyId ,
                                 out string aP1_ProyRespHTML )
		{
			prc_act_get_responsables_proy objprc_act_get_responsables_proy;
			objprc_act_get_responsables_proy = new prc_act_get_responsables_proy();
			objprc_act_get_responsables_proy.AV9ProyId = aP0_ProyId;
			objprc_act_get_responsables_proy.AV8ProyRespHTML = "" ;
			objprc_act_get_responsables_proy.context.SetSubmitInitialConfig(context);
			objprc_act_get_responsables_proy.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),objprc_act_get_responsables_proy);
			aP1_ProyRespHTML=this.AV8ProyRespHTML;
		}

		/// <summary>
		/// Worker entry point: any exception is written to the event log under "Design" and then
		/// rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_act_get_responsables_proy)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		/// <summary>
		/// Both paths end in cleanup, so a standalone instance closes its connections whatever S111
		/// leaves in returnInSub.
		/// </summary>
		void executePrivate( )
		{
			/* Execute user subroutine: 'ONSTART' */
			S111 ();
			if (returnInSub)
			{
				this.cleanup();
				return;
			}
			this.cleanup();
		}

		/// <summary>
		/// Each row of cursor 0 passes its user code to S122 through AV10RProyUsu. S122 appends at
		/// most one badge per user, so badges appear in the cursor's user order.
		/// </summary>
		protected void S111( )
		{
			/* 'ONSTART' Routine */
			AV8ProyRespHTML = "";
			/* Using cursor P000G2 */
			pr_default.execute(0, new Object[] {AV9ProyId});
			// Reads rows until the cursor reports status 101. readNext at the bottom of the loop
			// moves to the next user.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A16ProyId = P000G2_A16ProyId[0];
				A518RProyEstReg = P000G2_A518RProyEstReg[0];
				n518RProyEstReg = P000G2_n518RProyEstReg[0];
				A29RProyUsu = P000G2_A29RProyUsu[0];
				AV10RProyUsu = A29RProyUsu;
				/* Execute user subroutine: 'ONSTART.1' */
				S122 ();
				if (returnInSub)
				{
					// Closes cursor 0 before leaving early, and keeps returnInSub set so
					// executePrivate sees the early exit.
					pr_default.close(0);
					returnInSub = true;
					return;
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// No badges can mean no 'A' rows, or no ORGC match for any of them. The placeholder
			// still sits inside the same two wrappers, so callers get the same outer structure
			// either way.
			if ( StringUtil.StrCmp(AV8ProyRespHTML, "") == 0 )
			{
				AV8ProyRespHTML = "<div class=\"css_act_miembro_usu_list\">";
				AV8ProyRespHTML = AV8ProyRespHTML + "<div class=\"css_act_miembro_table\">";
				AV8ProyRespHTML = AV8ProyRespHTML + "<div class=\"css_act_miembro\" title=\"Haga clic para seleccionar a los responsables del proyecto\">+</div>";
				AV8ProyRespHTML = AV8ProyRespHTML + "</div>";
				AV8ProyRespHTML = AV8ProyRespHTML + "</div>";
			}
			else
			{
				// With two matched users, for example, the result is list wrapper > table wrapper
				// > two css_act_miembro divs.
				AV8ProyRespHTML = "<div class=\"css_act_miembro_usu_list\">" + "<div class=\"css_act_miembro_table\">" + AV8ProyRespHTML + "</div>" + "</div>";
			}
		}

		/// <summary>
		/// Looks up the user code in ORGC; TOP 1 returns at most one row. The badge's title is the
		/// HTML-encoded full name, and its text is the encoded initials: the first character of the
		/// first name, then the first character of the paternal surname. For example, name "Xy" and
		/// surname "Zw" give "XZ". When there is no ORGC row, nothing is appended for that user.
		/// </summary>
		protected void S122( )
		{
			/* 'ONSTART.1' Routine */
			/* Using cursor P000G3 */
			pr_default.execute(1, new Object[] {AV10RProyUsu});
			while ( (pr_default.getStatus(1) != 101) )
			{
				A43OrgCUseCod = P000G3_A43OrgCUseCod[0];
				A385OrgCUseApePat = P000G3_A385OrgCUseApePat[0];
				n385OrgCUseApePat = P000G3_n385OrgCUseApePat[0];
				A388OrgCUseNom = P000G3_A388OrgCUseNom[0];
				n388OrgCUseNom = P000G3_n388OrgCUseNom[0];
				A383OrgCNomC = P000G3_A383OrgCNomC[0];
				n383OrgCNomC = P000G3_n383OrgCNomC[0];
				A385OrgCUseApePat = P000G3_A385OrgCUseApePat[0];
				n385OrgCUseApePat = P000G3_n385OrgCUseApePat[0];
				A388OrgCUseNom = P000G3_A388OrgCUseNom[0];
				n388OrgCUseNom = P000G3_n388OrgCUseNom[0];
				AV8ProyRespHTML = AV8ProyRespHTML + "<div class=\"css_act_miembro\" title=\"" + System.Net.WebUtility.HtmlEncode( A383OrgCNomC) + "\">" + System.Net.WebUtility.HtmlEncode( StringUtil.Substring( A388OrgCUseNom, 1, 1) + StringUtil.Substring( A385OrgCUseApePat, 1, 1)) + "</div>";
				// Stops after the first row; the query already limits the result to one.
				break;
			}
			// Closes cursor 1 after each user so it can be executed again with the next code.
			pr_default.close(1);
		}

		/// <summary>
		/// Closes connections only for a standalone instance, then exits through the base class.
		/// </summary>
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
		/// Allocates one-element arrays that serve as row buffers: getResults writes each column
		/// into slot 0, and the loops copy the values into the A* fields. The arrays are handed to
		/// the provider in the same order as getResults' buf indexes, so the two must change
		/// together.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P000G2_A16ProyId = new string[] {""} ;
			P000G2_A518RProyEstReg = new string[] {""} ;
			P000G2_n518RProyEstReg = new bool[] {false} ;
			P000G2_A29RProyUsu = new string[] {""} ;
			A16ProyId = "";
			A518RProyEstReg = "";
			A29RProyUsu = "";
			AV10RProyUsu = "";
			P000G3_A43OrgCUseCod = new string[] {""} ;
			P000G3_A385OrgCUseApePat = new string[] {""} ;
			P000G3_n385OrgCUseApePat = new bool[] {false} ;
			P000G3_A388OrgCUseNom = new string[] {""} ;
			P000G3_n388OrgCUseNom = new bool[] {false} ;
			P000G3_A383OrgCNomC = new string[] {""} ;
			P000G3_n383OrgCNomC = new bool[] {false} ;
			A43OrgCUseCod = "";
			A385OrgCUseApePat = "";
			A388OrgCUseNom = "";
			A383OrgCNomC = "";
			pr_default = new DataStoreProvider(context, new prc_act_get_responsables_proy__default(),
				new Object[][] {
					new Object[] {
					P000G2_A16ProyId, P000G2_A518RProyEstReg, P000G2_n518RProyEstReg, P000G2_A29RProyUsu
					}
					, new Object[] {
					P000G3_A43OrgCUseCod, P000G3_A385OrgCUseApePat, P000G3_n385OrgCUseApePat, P000G3_A388OrgCUseNom, P000G3_n388OrgCUseNom, P000G3_A383OrgCNomC, P000G3_n383OrgCNomC
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string scmdbuf ;
		private string A385OrgCUseApePat ;
		private string A388OrgCUseNom ;
		/// <summary>
		/// Set by a subroutine to abort the run; it is checked after each S122 call and in
		/// executePrivate.
		/// </summary>
		private bool returnInSub ;
		private bool n518RProyEstReg ;
		private bool n385OrgCUseApePat ;
		private bool n388OrgCUseNom ;
		private bool n383OrgCNomC ;
		private string AV8ProyRespHTML ;
		private string AV9ProyId ;
		private string A16ProyId ;
		private string A518RProyEstReg ;
		private string A29RProyUsu ;
		private string AV10RProyUsu ;
		private string A43OrgCUseCod ;
		private string A383OrgCNomC ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Executes the helper's cursors by index: 0 is the project query, 1 is the ORGC lookup.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private string[] P000G2_A16ProyId ;
		private string[] P000G2_A518RProyEstReg ;
		private bool[] P000G2_n518RProyEstReg ;
		private string[] P000G2_A29RProyUsu ;
		private string[] P000G3_A43OrgCUseCod ;
		private string[] P000G3_A385OrgCUseApePat ;
		private bool[] P000G3_n385OrgCUseApePat ;
		private string[] P000G3_A388OrgCUseNom ;
		private bool[] P000G3_n388OrgCUseNom ;
		private string[] P000G3_A383OrgCNomC ;
		private bool[] P000G3_n383OrgCNomC ;
		private string aP1_ProyRespHTML ;
	}

	public class prc_act_get_responsables_proy__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0]) ,
				new ForEachCursor(def[1])
			 };
		}

		/// <summary>
		/// Static, so it is built once and shared by all instances; cursorDefinitions fills it on
		/// first use.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[2];
				// @AV9ProyId is bound from the NChar(20) parameter declared in getParameters.
				// Ordering by RProyUsu fixes the order of the badges.
				def[0] = new CursorDef("P000G2", "SELECT [ProyId], [RProyEstReg], [RProyUsu] FROM [ACMPROY20] WITH (NOLOCK) WHERE ([ProyId] = @AV9ProyId) AND ([RProyEstReg] = 'A') ORDER BY [ProyId], [RProyUsu] ", true, GxErrorMask.GX_NOMASK, false, this,0,0,false ,false );
				def[1] = new CursorDef("P000G3", "SELECT TOP 1 [OrgCUseCod], [OrgCUseApePat], [OrgCUseNom], [OrgCNomC] FROM [ORGC] WITH (NOLOCK) WHERE [OrgCUseCod] = @RProyUsu ORDER BY [OrgCUseCod] ", true, GxErrorMask.GX_NOMASK, false, this,0,0,false ,false );
			}
		}

		/// <summary>
		/// Copies the current row into the buffers. getString(n, len) reads a fixed-width column,
		/// for example RProyUsu as 10 characters, and wasNull fills the matching null flag.
		/// </summary>
		public override void getResults( int cursor ,
												 IFieldGetter rslt ,
												 Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getString(2, 1);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getString(3, 10);
					return;
					case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 6);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getVarchar(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getString(4, 210);
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					return;
			}
		}

		/// <summary>
		/// Declares one parameter per cursor. Its name and width must match the @ placeholder in
		/// that cursor's SQL.
		/// </summary>
		protected Object[] getParameters( int cursor ,
												 object[] buf )
		{
				switch ( cursor )
				{
					case 0 :
						return new Object[] {
						new ParDef("AV9ProyId",GXType.NChar,20,0)};
					case 1 :
						return new Object[] {
						new ParDef("RProyUsu",GXType.NChar,10,0)};
				}
			 return null;
		}
	}

}
