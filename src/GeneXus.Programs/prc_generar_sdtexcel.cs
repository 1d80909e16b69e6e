/*
 * Builds an in-memory spreadsheet description of projects: a title, a description, a column count
 * of 17 and a flat list of cells, each tagged with its row, its column and its text. Callers enter
 * through execute, executeUdp or executeSubmit, which copy the filter arguments into AV fields,
 * call initialize and then executePrivate. executePrivate can first resolve a list of project ids
 * from the user filter through S111, writes the header row, and runs cursor 0, whose SQL
 * prc_generar_sdtexcel__default assembles from whichever filters are set. It then writes one row
 * per project, using cursor 1 to join that project's active users into one cell, and cleanup
 * closes connections only when the instance owns its context.
 */
using System;
using System.Threading;
using GeneXus;
using GeneXus.Application;
using GeneXus.Storage;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Procedure object holding the filters, the one-row read buffers and the cell list for one
	/// run; the filters and the result live in instance fields, so one instance serves one run at a
	/// time.
	/// </summary>
	public class prc_generar_sdtexcel : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it makes its own context, loads the data stores and sets IsMain,
		/// so cleanup later closes that context's connections; executeSubmit uses this constructor
		/// for its worker copy.
		/// </summary>
		public prc_generar_sdtexcel( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Constructor for calls made from inside another program: it reuses the caller's context,
		/// and IsMain stays false, so cleanup leaves the caller's connections open.
		/// </summary>
		public prc_generar_sdtexcel( IGxContext context )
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
		/// Synchronous entry point; empty collections and DateTime.MinValue dates mean "no filter"
		/// for that criterion, as conditional_P004R2 shows, and the filled result comes back
		/// through aP9_SDT_EXCEL.
		/// </summary>
		public void execute( string aP0_ProyNom ,
                           GxSimpleCollection<string> aP1_ProyEstado ,
                           GxSimpleCollection<string> aP2_ProyTipo ,
                           DateTime aP3_desde_ProyFchSol ,
                           DateTime aP4_hasta_ProyFchSol ,
                           GxSimpleCollection<short> aP5_ProyPrioridad ,
                           GxSimpleCollection<string> aP6_ProyTipoAreaGraf ,
                           GxSimpleCollection<string> aP7_ProyResponsable ,
                           GxSimpleCollection<string> aP8_RProyUsu ,
                           out SdtSDT_EXCEL aP9_SDT_EXCEL )
		{
			this.AV9ProyNom = aP0_ProyNom;
			this.AV10ProyEstado = aP1_ProyEstado;
			this.AV19ProyTipo = aP2_ProyTipo;
			this.AV18desde_ProyFchSol = aP3_desde_ProyFchSol;
			this.AV17hasta_ProyFchSol = aP4_hasta_ProyFchSol;
			this.AV16ProyPrioridad = aP5_ProyPrioridad;
			this.AV15ProyTipoAreaGraf = aP6_ProyTipoAreaGraf;
			this.AV20ProyResponsable = aP7_ProyResponsable;
			this.AV21RProyUsu = aP8_RProyUsu;
			// The result object is created before initialize and executePrivate, because
			// executePrivate writes the title and the cells straight into it.
			this.AV8SDT_EXCEL = new SdtSDT_EXCEL(context) ;
			// initialize must run before executePrivate, since it creates the cell list, the first
			// cell, the read buffers and the data-store provider that executePrivate uses.
			initialize();
			executePrivate();
			aP9_SDT_EXCEL=this.AV8SDT_EXCEL;
		}

		/// <summary>
		/// Same flow as execute, but the built object is the return value instead of an out
		/// parameter.
		/// </summary>
		public SdtSDT_EXCEL executeUdp( string aP0_ProyNom ,
                                        GxSimpleCollection<string> aP1_ProyEstado ,
                                        GxSimpleCollection<string> aP2_ProyTipo ,
                                        DateTime aP3_desde_ProyFchSol ,
                                        DateTime aP4_hasta_ProyFchSol ,
                                        GxSimpleCollection<short> aP5_ProyPrioridad ,
                                        GxSimpleCollection<string> aP6_ProyTipoAreaGraf ,
                                        GxSimpleCollection<string> aP7_ProyResponsable ,
                                        GxSimpleCollection<string> aP8_RProyUsu )
		{
			this.AV9ProyNom = aP0_ProyNom;
			this.AV10ProyEstado = aP1_ProyEstado;
			this.AV19ProyTipo = aP2_ProyTipo;
			this.AV18desde_ProyFchSol = aP3_desde_ProyFchSol;
			this.AV17hasta_ProyFchSol = aP4_hasta_ProyFchSol;
			this.AV16ProyPrioridad = aP5_ProyPrioridad;
			this.AV15ProyTipoAreaGraf = aP6_ProyTipoAreaGraf;
			this.AV20ProyResponsable = aP7_ProyResponsable;
			this.AV21RProyUsu = aP8_RProyUsu;
			this.AV8SDT_EXCEL = new SdtSDT_EXCEL(context) ;
			initialize();
			executePrivate();
			aP9_SDT_EXCEL=this.AV8SDT_EXCEL;
			return AV8SDT_EXCEL ;
		}

		/// <summary>
		/// Runs the procedure on a thread-pool thread, using a fresh instance that has its own
		/// context, so the caller does not wait for the query.
		/// </summary>
		public void executeSubmit( string aP0_ProyNom ,
                                   GxSimpleCollection<string> aP1_ProyEstado ,
                                   GxSimpleCollection<string> aP2_ProyTipo ,
                                   DateTime aP3_desde_ProyFchSol ,
                                   DateTime aP4_hasta_ProyFchSol ,
                                   GxSimpleCollection<short> aP5_ProyPrioridad ,
                                   GxSimpleCollection<string> aP6_ProyTipoAreaGraf ,
                                   GxSimpleCollection<string> aP7_ProyResponsable ,
                                   GxSimpleCollection<string> aP8_RProyUsu ,
                                   out SdtSDT_EXCEL aP9_SDT_EXCEL )
		{
			prc_generar_sdtexcel objprc_generar_sdtexcel;
			objprc_generar_sdtexcel = new prc_generar_sdtexcel();
			objprc_generar_sdtexcel.AV9ProyNom = aP0_ProyNom;
			objprc_generar_sdtexcel.AV10ProyEstado = aP1_ProyEstado;
			objprc_generar_sdtexcel.AV19ProyTipo = aP2_ProyTipo;
			objprc_generar_sdtexcel.AV18desde_ProyFchSol = aP3_desde_ProyFchSol;
			objprc_generar_sdtexcel.AV17hasta_ProyFchSol = aP4_hasta_ProyFchSol;
			objprc_generar_sdtexcel.AV16ProyPrioridad = aP5_ProyPrioridad;
			objprc_generar_sdtexcel.AV15ProyTipoAreaGraf = aP6_ProyTipoAreaGraf;
			objprc_generar_sdtexcel.AV20ProyResponsable = aP7_ProyResponsable;
			objprc_generar_sdtexcel.AV21RProyUsu = aP8_RProyUsu;
			// The worker gets its own result object, which is filled on the worker thread.
			objprc_generar_sdtexcel.AV8SDT_EXCEL = new SdtSDT_EXCEL(context) ;
			// Copies the caller's submit settings into the new instance's context before it is
			// initialized.
			objprc_generar_sdtexcel.context.SetSubmitInitialConfig(context);
			objprc_generar_sdtexcel.initialize();
			// PropagateCulture wraps the callback so the worker runs with the caller's culture;
			// the new instance is passed as the state object that executePrivateCatch casts back.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_generar_sdtexcel);
			// This assignment runs right after queuing, before the worker has necessarily done
			// anything, and takes the value from this instance's own field.
			aP9_SDT_EXCEL=this.AV8SDT_EXCEL;
		}

		/// <summary>
		/// Thread-pool wrapper: an exception from executePrivate is written to the event log under
		/// "Design" and then rethrown, so it is not silently lost.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_generar_sdtexcel)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "Design", e);
				throw;
			}
		}

		/// <summary>
		/// Core of the procedure: header row first, then one row of 17 cells per project that
		/// passes the filters, then the cell list is attached to the result and cleanup runs.
		/// </summary>
		private void executePrivate( )
		{
			// Only when a user filter is given are project ids looked up; the same count later
			// decides whether conditional_P004R2 adds the ProyId IN clause, so the two stay in
			// step.
			if ( AV21RProyUsu.Count > 0 )
			{
				S111 ();
				// If returnInSub is set after S111, the run stops here with cleanup, and no title
				// or cells are written.
				if ( returnInSub )
				{
					cleanup();
					return;
				}
			}
			// Title, description and column count are fixed; Nrocolumnas must agree with the 17
			// header cells and the 17 data cells written for each row.
			AV8SDT_EXCEL.gxTpr_Titulo = "LISTA DE PROYECTOS";
			AV8SDT_EXCEL.gxTpr_Descripcion = "LISTA DE PROYECTOS REGISTRADOS";
			AV8SDT_EXCEL.gxTpr_Nrocolumnas = 17;
			// The first header cell reuses the Dato object made in initialize; every Add below is
			// followed by a new Dato, so no object is filled twice.
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 1;
			AV11Dato.gxTpr_Dato = "PROYECTO";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 2;
			AV11Dato.gxTpr_Dato = "DESCRIPCIÓN";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 3;
			AV11Dato.gxTpr_Dato = "FECHA DE SOLICITUD";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 4;
			AV11Dato.gxTpr_Dato = "ÁREA SOLICITANTE";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 5;
			AV11Dato.gxTpr_Dato = "SOLICITADO POR";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 6;
			AV11Dato.gxTpr_Dato = "CLIENTE";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 7;
			AV11Dato.gxTpr_Dato = "FECHA DE INICIO";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 8;
			AV11Dato.gxTpr_Dato = "FECHA FIN";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 9;
			AV11Dato.gxTpr_Dato = "FECHA DE REPROGRAMACIÓN";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 10;
			AV11Dato.gxTpr_Dato = "ESTADO";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 11;
			AV11Dato.gxTpr_Dato = "AVANCE (%)";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 12;
			AV11Dato.gxTpr_Dato = "TIEMPO EMPLEADO (HORAS)";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 13;
			AV11Dato.gxTpr_Dato = "NRO PERSONAS";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 14;
			AV11Dato.gxTpr_Dato = "RESPONSABLE DEL PROYECTO O REQUERIMIENTO";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 15;
			AV11Dato.gxTpr_Dato = "RESPONSABLE DEL DESARROLLO";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 16;
			AV11Dato.gxTpr_Dato = "DIVISIÓN SOLICITANTE";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV11Dato.gxTpr_Fila = 1;
			AV11Dato.gxTpr_Columna = 17;
			AV11Dato.gxTpr_Dato = "EDITABLE";
			AV13Datos.Add(AV11Dato, 0);
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			// Data rows start at row 2, directly under the header row.
			AV12Fila = 2;
			// Passes every value that the dynamic SQL may need; getDynamicStatement reads only
			// some positions, for example index 1 as the responsible list, 9 as the resolved
			// project ids, 12 as the name text, 16 and 17 as the dates and 19 as the user-filter
			// count.
			pr_default.dynParam(0, new Object[]{ new Object[]{
			                                     A19ProyResponsable ,
			                                     AV20ProyResponsable ,
			                                     A25ProyEstado ,
			                                     AV10ProyEstado ,
			                                     A26ProyTipo ,
			                                     AV19ProyTipo ,
			                                     A24ProyPrioridad ,
			                                     AV16ProyPrioridad ,
			                                     A16ProyId ,
			                                     AV22CProyId ,
			                                     A27ProyTipoAreaGraf ,
			                                     AV15ProyTipoAreaGraf ,
			                                     AV9ProyNom ,
			                                     AV20ProyResponsable.Count ,
			                                     AV10ProyEstado.Count ,
			                                     AV19ProyTipo.Count ,
			                                     AV18desde_ProyFchSol ,
			                                     AV17hasta_ProyFchSol ,
			                                     AV16ProyPrioridad.Count ,
			                                     AV21RProyUsu.Count ,
			                                     AV15ProyTipoAreaGraf.Count ,
			                                     A20ProyNom ,
			                                     A458ProyDes ,
			                                     A457ProyClie ,
			                                     A454ProyAreSol ,
			                                     A476ProySolPor ,
			                                     A22ProyFchFin ,
			                                     A23ProyFchRep ,
			                                     A21ProyEstReg } ,
			                                     new int[]{
			                                     7, 10, 7, 10, 7, 10, 2, 10, 7, 7,
			                                     10, 7, 3, 3, 3, 8, 8, 3, 3, 3,
			                                     7, 10, 7, 10, 7, 10, 7, 10, 7, 10,
			                                     8, 10, 8, 10, 7, 10
			                                     }
			});
			// Builds the search text for the name filter: trailing blanks are cut and "%" is
			// appended, while the SQL prepends '%', so the match is "contains"; for example "web
			// " becomes "web%", which the query uses as '%web%'.
			lV9ProyNom = StringUtil.Concat( StringUtil.RTrim( AV9ProyNom), "%", "");
			lV9ProyNom = StringUtil.Concat( StringUtil.RTrim( AV9ProyNom), "%", "");
			lV9ProyNom = StringUtil.Concat( StringUtil.RTrim( AV9ProyNom), "%", "");
			lV9ProyNom = StringUtil.Concat( StringUtil.RTrim( AV9ProyNom), "%", "");
			lV9ProyNom = StringUtil.Concat( StringUtil.RTrim( AV9ProyNom), "%", "");
			lV9ProyNom = StringUtil.Concat( StringUtil.RTrim( AV9ProyNom), "%", "");
			// Passes the search text six times, once for each LIKE clause, and each date twice;
			// the flags built in conditional_P004R2 mark the positions that the built SQL does not
			// use.
			pr_default.execute(0, new Object[] {lV9ProyNom, lV9ProyNom, lV9ProyNom, lV9ProyNom, lV9ProyNom, lV9ProyNom, AV18desde_ProyFchSol, AV18desde_ProyFchSol, AV17hasta_ProyFchSol, AV17hasta_ProyFchSol});
			// Reads project rows in ProyEstReg then ProyNom order until the cursor status becomes
			// 101; each pass copies one row from the single-element buffers.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Each A field gets the column value and each n field gets that column's was-null
				// flag, as getResults filled them for the current row.
				A18ProyClieId = P004R2_A18ProyClieId[0];
				n18ProyClieId = P004R2_n18ProyClieId[0];
				A17ProyAreSolId = P004R2_A17ProyAreSolId[0];
				n17ProyAreSolId = P004R2_n17ProyAreSolId[0];
				A16ProyId = P004R2_A16ProyId[0];
				A27ProyTipoAreaGraf = P004R2_A27ProyTipoAreaGraf[0];
				n27ProyTipoAreaGraf = P004R2_n27ProyTipoAreaGraf[0];
				A24ProyPrioridad = P004R2_A24ProyPrioridad[0];
				n24ProyPrioridad = P004R2_n24ProyPrioridad[0];
				A23ProyFchRep = P004R2_A23ProyFchRep[0];
				n23ProyFchRep = P004R2_n23ProyFchRep[0];
				A22ProyFchFin = P004R2_A22ProyFchFin[0];
				n22ProyFchFin = P004R2_n22ProyFchFin[0];
				A26ProyTipo = P004R2_A26ProyTipo[0];
				n26ProyTipo = P004R2_n26ProyTipo[0];
				A25ProyEstado = P004R2_A25ProyEstado[0];
				n25ProyEstado = P004R2_n25ProyEstado[0];
				A19ProyResponsable = P004R2_A19ProyResponsable[0];
				n19ProyResponsable = P004R2_n19ProyResponsable[0];
				A21ProyEstReg = P004R2_A21ProyEstReg[0];
				n21ProyEstReg = P004R2_n21ProyEstReg[0];
				A476ProySolPor = P004R2_A476ProySolPor[0];
				n476ProySolPor = P004R2_n476ProySolPor[0];
				A454ProyAreSol = P004R2_A454ProyAreSol[0];
				n454ProyAreSol = P004R2_n454ProyAreSol[0];
				A457ProyClie = P004R2_A457ProyClie[0];
				n457ProyClie = P004R2_n457ProyClie[0];
				A458ProyDes = P004R2_A458ProyDes[0];
				n458ProyDes = P004R2_n458ProyDes[0];
				A20ProyNom = P004R2_A20ProyNom[0];
				n20ProyNom = P004R2_n20ProyNom[0];
				A28ProyFchSol = P004R2_A28ProyFchSol[0];
				n28ProyFchSol = P004R2_n28ProyFchSol[0];
				A470ProyFchIni = P004R2_A470ProyFchIni[0];
				n470ProyFchIni = P004R2_n470ProyFchIni[0];
				A455ProyAvance = P004R2_A455ProyAvance[0];
				n455ProyAvance = P004R2_n455ProyAvance[0];
				A473ProyHorTot = P004R2_A473ProyHorTot[0];
				n473ProyHorTot = P004R2_n473ProyHorTot[0];
				A484ProyPerTot = P004R2_A484ProyPerTot[0];
				n484ProyPerTot = P004R2_n484ProyPerTot[0];
				A483ProyOrgCUsuNomC = P004R2_A483ProyOrgCUsuNomC[0];
				n483ProyOrgCUsuNomC = P004R2_n483ProyOrgCUsuNomC[0];
				A463ProyEdit = P004R2_A463ProyEdit[0];
				n463ProyEdit = P004R2_n463ProyEdit[0];
				A457ProyClie = P004R2_A457ProyClie[0];
				n457ProyClie = P004R2_n457ProyClie[0];
				A454ProyAreSol = P004R2_A454ProyAreSol[0];
				n454ProyAreSol = P004R2_n454ProyAreSol[0];
				A483ProyOrgCUsuNomC = P004R2_A483ProyOrgCUsuNomC[0];
				n483ProyOrgCUsuNomC = P004R2_n483ProyOrgCUsuNomC[0];
				// Columns 1 to 14 hold the project's text fields, dates and numbers, all converted
				// to strings, in the same order as the header cells.
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 1;
				AV11Dato.gxTpr_Dato = A20ProyNom;
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 2;
				AV11Dato.gxTpr_Dato = A458ProyDes;
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 3;
				// Dates are turned into text with DToC using "/" as separator, and then trimmed.
				AV11Dato.gxTpr_Dato = StringUtil.Trim( context.localUtil.DToC( A28ProyFchSol, 2, "/"));
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 4;
				AV11Dato.gxTpr_Dato = A454ProyAreSol;
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 5;
				AV11Dato.gxTpr_Dato = A476ProySolPor;
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 6;
				AV11Dato.gxTpr_Dato = A457ProyClie;
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 7;
				AV11Dato.gxTpr_Dato = StringUtil.Trim( context.localUtil.DToC( A470ProyFchIni, 2, "/"));
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 8;
				AV11Dato.gxTpr_Dato = StringUtil.Trim( context.localUtil.DToC( A22ProyFchFin, 2, "/"));
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 9;
				AV11Dato.gxTpr_Dato = StringUtil.Trim( context.localUtil.DToC( A23ProyFchRep, 2, "/"));
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 10;
				// Shows the text that gxdomainestadoproyecto.getDescription returns for the stored
				// state code, not the raw code.
				AV11Dato.gxTpr_Dato = gxdomainestadoproyecto.getDescription(context,A25ProyEstado);
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 11;
				// Str(value, 3, 0) prints the progress with up to 3 digits and no decimals, and
				// Trim removes the padding; for example 75 becomes "75".
				AV11Dato.gxTpr_Dato = StringUtil.Trim( StringUtil.Str( (decimal)(A455ProyAvance), 3, 0));
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 12;
				// Hours are printed with one decimal place, so 12.5 becomes "12.5" and 8 becomes
				// "8.0" after trimming.
				AV11Dato.gxTpr_Dato = StringUtil.Trim( StringUtil.Str( A473ProyHorTot, 18, 1));
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 13;
				// The person count is printed with up to 4 digits and no decimals.
				AV11Dato.gxTpr_Dato = StringUtil.Trim( StringUtil.Str( (decimal)(A484ProyPerTot), 4, 0));
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 14;
				AV11Dato.gxTpr_Dato = StringUtil.Trim( A483ProyOrgCUsuNomC);
				AV13Datos.Add(AV11Dato, 0);
				// This Dato is created before the inner loop but is only filled after it, with the
				// joined user names for column 15.
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				// Reset for each project, so names from the previous project never carry over.
				AV14txtResponsable = "";
				// Cursor 1 reads the active ('A') user rows of the current project, ordered by
				// user.
				pr_default.execute(1, new Object[] {A16ProyId});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A518RProyEstReg = P004R3_A518RProyEstReg[0];
					n518RProyEstReg = P004R3_n518RProyEstReg[0];
					A29RProyUsu = P004R3_A29RProyUsu[0];
					// The first non-blank name starts the text, and later names are appended with
					// "/"; for users u1 and u2 the cell is "u1/u2", and with no rows it stays
					// empty.
					if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14txtResponsable)) )
					{
						AV14txtResponsable = A29RProyUsu;
					}
					else
					{
						AV14txtResponsable = AV14txtResponsable + "/" + A29RProyUsu;
					}
					pr_default.readNext(1);
				}
				// Cursor 1 is closed before the next project row, so the next execute of cursor 1
				// starts from a closed cursor.
				pr_default.close(1);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 15;
				AV11Dato.gxTpr_Dato = AV14txtResponsable;
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 16;
				// Columns 16 and 17 show the texts from gxdomaintipoareagraf and gxdomainsino for
				// the stored codes.
				AV11Dato.gxTpr_Dato = gxdomaintipoareagraf.getDescription(context,A27ProyTipoAreaGraf);
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				AV11Dato.gxTpr_Fila = AV12Fila;
				AV11Dato.gxTpr_Columna = 17;
				AV11Dato.gxTpr_Dato = gxdomainsino.getDescription(context,A463ProyEdit);
				AV13Datos.Add(AV11Dato, 0);
				AV11Dato = new SdtSDT_EXCEL_Dato(context);
				// The next project goes one row lower; AV12Fila is a short, so past 32767 the cast
				// wraps around to a negative value.
				AV12Fila = (short)(AV12Fila+1);
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// The cell list is attached only after both cursors are done, in row order and then
			// column order within each row.
			AV8SDT_EXCEL.gxTpr_Datos = AV13Datos;
			cleanup();
		}

		/// <summary>
		/// Fills AV22CProyId with the project ids that prc_get_proyid_list returns for the user
		/// list in AV21RProyUsu; the ids are later used in the ProyId IN clause of cursor 0.
		/// </summary>
		protected void S111( )
		{
			// The temporary collection is passed as the out target and then copied back into
			// AV22CProyId.
			GXt_objcol_svchar1 = AV22CProyId;
			new prc_get_proyid_list(context ).execute(  AV21RProyUsu, out  GXt_objcol_svchar1) ;
			AV22CProyId = GXt_objcol_svchar1;
		}

		/// <summary>
		/// Closes connections only when IsMain is true, that is when this instance built its own
		/// context; a context borrowed from the caller is left open.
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
		/// Resets every working field and builds the read buffers and the provider; the collection
		/// is typed "SDT_EXCEL.Dato" in "Intranetu8" so that it matches the result's Datos member.
		/// </summary>
		public override void initialize( )
		{
			AV11Dato = new SdtSDT_EXCEL_Dato(context);
			AV13Datos = new GXBaseCollection<SdtSDT_EXCEL_Dato>( context, "SDT_EXCEL.Dato", "Intranetu8");
			scmdbuf = "";
			lV9ProyNom = "";
			A19ProyResponsable = "";
			A25ProyEstado = "";
			A26ProyTipo = "";
			A16ProyId = "";
			AV22CProyId = new GxSimpleCollection<string>();
			A27ProyTipoAreaGraf = "";
			A20ProyNom = "";
			A458ProyDes = "";
			A457ProyClie = "";
			A454ProyAreSol = "";
			A476ProySolPor = "";
			A22ProyFchFin = DateTime.MinValue;
			A23ProyFchRep = DateTime.MinValue;
			A21ProyEstReg = "";
			// One-element buffers: getResults writes the current row into index 0 of each array,
			// and the loops in executePrivate read it from there.
			P004R2_A18ProyClieId = new long[1] ;
			P004R2_n18ProyClieId = new bool[] {false} ;
			P004R2_A17ProyAreSolId = new long[1] ;
			P004R2_n17ProyAreSolId = new bool[] {false} ;
			P004R2_A16ProyId = new string[] {""} ;
			P004R2_A27ProyTipoAreaGraf = new string[] {""} ;
			P004R2_n27ProyTipoAreaGraf = new bool[] {false} ;
			P004R2_A24ProyPrioridad = new short[1] ;
			P004R2_n24ProyPrioridad = new bool[] {false} ;
			P004R2_A23ProyFchRep = new DateTime[] {DateTime.MinValue} ;
			P004R2_n23ProyFchRep = new bool[] {false} ;
			P004R2_A22ProyFchFin = new DateTime[] {DateTime.MinValue} ;
			P004R2_n22ProyFchFin = new bool[] {false} ;
			P004R2_A26ProyTipo = new string[] {""} ;
			P004R2_n26ProyTipo = new bool[] {false} ;
			P004R2_A25ProyEstado = new string[] {""} ;
			P004R2_n25ProyEstado = new bool[] {false} ;
			P004R2_A19ProyResponsable = new string[] {""} ;
			P004R2_n19ProyResponsable = new bool[] {false} ;
			P004R2_A21ProyEstReg = new string[] {""} ;
			P004R2_n21ProyEstReg = new bool[] {false} ;
			P004R2_A476ProySolPor = new string[] {""} ;
			P004R2_n476ProySolPor = new bool[] {false} ;
			P004R2_A454ProyAreSol = new string[] {""} ;
			P004R2_n454ProyAreSol = new bool[] {false} ;
			P004R2_A457ProyClie = new string[] {""} ;
			P004R2_n457ProyClie = new bool[] {false} ;
			P004R2_A458ProyDes = new string[] {""} ;
			P004R2_n458ProyDes = new bool[] {false} ;
			P004R2_A20ProyNom = new string[] {""} ;
			P004R2_n20ProyNom = new bool[] {false} ;
			P004R2_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
			P004R2_n28ProyFchSol = new bool[] {false} ;
			P004R2_A470ProyFchIni = new DateTime[] {DateTime.MinValue} ;
			P004R2_n470ProyFchIni = new bool[] {false} ;
			P004R2_A455ProyAvance = new short[1] ;
			P004R2_n455ProyAvance = new bool[] {false} ;
			P004R2_A473ProyHorTot = new decimal[1] ;
			P004R2_n473ProyHorTot = new bool[] {false} ;
			P004R2_A484ProyPerTot = new short[1] ;
			P004R2_n484ProyPerTot = new bool[] {false} ;
			P004R2_A483ProyOrgCUsuNomC = new string[] {""} ;
			P004R2_n483ProyOrgCUsuNomC = new bool[] {false} ;
			P004R2_A463ProyEdit = new string[] {""} ;
			P004R2_n463ProyEdit = new bool[] {false} ;
			A28ProyFchSol = DateTime.MinValue;
			A470ProyFchIni = DateTime.MinValue;
			A483ProyOrgCUsuNomC = "";
			A463ProyEdit = "";
			AV14txtResponsable = "";
			A518RProyEstReg = "";
			A29RProyUsu = "";
			P004R3_A16ProyId = new string[] {""} ;
			P004R3_A518RProyEstReg = new string[] {""} ;
			P004R3_n518RProyEstReg = new bool[] {false} ;
			P004R3_A29RProyUsu = new string[] {""} ;
			GXt_objcol_svchar1 = new GxSimpleCollection<string>();
			// The buffer arrays are handed over in exactly the order of the buf indices in
			// getResults, so inserting or removing a column means changing this list, getResults
			// and the SELECT together; for example buf[4] is P004R2_A16ProyId, filled from column
			// 3, ProyId.
			pr_default = new DataStoreProvider(context, new prc_generar_sdtexcel__default(),
				new Object[][] {
					new Object[] {
					P004R2_A18ProyClieId, P004R2_n18ProyClieId, P004R2_A17ProyAreSolId, P004R2_n17ProyAreSolId, P004R2_A16ProyId, P004R2_A27ProyTipoAreaGraf, P004R2_n27ProyTipoAreaGraf, P004R2_A24ProyPrioridad, P004R2_n24ProyPrioridad, P004R2_A23ProyFchRep,
					P004R2_n23ProyFchRep, P004R2_A22ProyFchFin, P004R2_n22ProyFchFin, P004R2_A26ProyTipo, P004R2_n26ProyTipo, P004R2_A25ProyEstado, P004R2_n25ProyEstado, P004R2_A19ProyResponsable, P004R2_n19ProyResponsable, P004R2_A21ProyEstReg,
					P004R2_n21ProyEstReg, P004R2_A476ProySolPor, P004R2_n476ProySolPor, P004R2_A454ProyAreSol, P004R2_n454ProyAreSol, P004R2_A457ProyClie, P004R2_n457ProyClie, P004R2_A458ProyDes, P004R2_n458ProyDes, P004R2_A20ProyNom,
					P004R2_n20ProyNom, P004R2_A28ProyFchSol, P004R2_n28ProyFchSol, P004R2_A470ProyFchIni, P004R2_n470ProyFchIni, P004R2_A455ProyAvance, P004R2_n455ProyAvance, P004R2_A473ProyHorTot, P004R2_n473ProyHorTot, P004R2_A484ProyPerTot,
					P004R2_n484ProyPerTot, P004R2_A483ProyOrgCUsuNomC, P004R2_n483ProyOrgCUsuNomC, P004R2_A463ProyEdit, P004R2_n463ProyEdit
					}
					, new Object[] {
					P004R3_A16ProyId, P004R3_A518RProyEstReg, P004R3_n518RProyEstReg, P004R3_A29RProyUsu
					}
				}
			);
			// Clears any error code left on the context before the query runs.
			context.Gx_err = 0;
		}

		/// <summary>
		/// Row counter for the cells being written: 1 is the header, and data rows start at 2.
		/// </summary>
		private short AV12Fila ;
		private short A24ProyPrioridad ;
		private short A455ProyAvance ;
		private short A484ProyPerTot ;
		private int AV20ProyResponsable_Count ;
		private int AV10ProyEstado_Count ;
		private int AV19ProyTipo_Count ;
		private int AV16ProyPrioridad_Count ;
		private int AV21RProyUsu_Count ;
		private int AV15ProyTipoAreaGraf_Count ;
		private long A18ProyClieId ;
		private long A17ProyAreSolId ;
		private decimal A473ProyHorTot ;
		/// <summary>
		/// Holds no SQL in this class; the text for cursor 0 is built locally in
		/// conditional_P004R2.
		/// </summary>
		private string scmdbuf ;
		private DateTime AV18desde_ProyFchSol ;
		private DateTime AV17hasta_ProyFchSol ;
		private DateTime A22ProyFchFin ;
		private DateTime A23ProyFchRep ;
		private DateTime A28ProyFchSol ;
		private DateTime A470ProyFchIni ;
		/// <summary>
		/// Tested after S111 to end the run early.
		/// </summary>
		private bool returnInSub ;
		private bool n18ProyClieId ;
		private bool n17ProyAreSolId ;
		private bool n27ProyTipoAreaGraf ;
		private bool n24ProyPrioridad ;
		private bool n23ProyFchRep ;
		private bool n22ProyFchFin ;
		private bool n26ProyTipo ;
		private bool n25ProyEstado ;
		private bool n19ProyResponsable ;
		private bool n21ProyEstReg ;
		private bool n476ProySolPor ;
		private bool n454ProyAreSol ;
		private bool n457ProyClie ;
		private bool n458ProyDes ;
		private bool n20ProyNom ;
		private bool n28ProyFchSol ;
		private bool n470ProyFchIni ;
		private bool n455ProyAvance ;
		private bool n473ProyHorTot ;
		private bool n484ProyPerTot ;
		private bool n483ProyOrgCUsuNomC ;
		private bool n463ProyEdit ;
		private bool n518RProyEstReg ;
		private string AV9ProyNom ;
		/// <summary>
		/// Search text with "%" appended; it is rebuilt from AV9ProyNom on each run.
		/// </summary>
		private string lV9ProyNom ;
		private string A19ProyResponsable ;
		private string A25ProyEstado ;
		private string A26ProyTipo ;
		private string A16ProyId ;
		private string A27ProyTipoAreaGraf ;
		private string A20ProyNom ;
		private string A458ProyDes ;
		private string A457ProyClie ;
		private string A454ProyAreSol ;
		private string A476ProySolPor ;
		private string A21ProyEstReg ;
		private string A483ProyOrgCUsuNomC ;
		private string A463ProyEdit ;
		/// <summary>
		/// Joined user names of the current project, separated by "/".
		/// </summary>
		private string AV14txtResponsable ;
		private string A518RProyEstReg ;
		private string A29RProyUsu ;
		private GxSimpleCollection<short> AV16ProyPrioridad ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Runs both cursors through prc_generar_sdtexcel__default and writes each row into the
		/// P004R2 and P004R3 buffers.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Each P004R2 array holds one column of the current cursor-0 row; each bool array beside
		/// it holds whether that column was null.
		/// </summary>
		private long[] P004R2_A18ProyClieId ;
		private bool[] P004R2_n18ProyClieId ;
		private long[] P004R2_A17ProyAreSolId ;
		private bool[] P004R2_n17ProyAreSolId ;
		private string[] P004R2_A16ProyId ;
		private string[] P004R2_A27ProyTipoAreaGraf ;
		private bool[] P004R2_n27ProyTipoAreaGraf ;
		private short[] P004R2_A24ProyPrioridad ;
		private bool[] P004R2_n24ProyPrioridad ;
		private DateTime[] P004R2_A23ProyFchRep ;
		private bool[] P004R2_n23ProyFchRep ;
		private DateTime[] P004R2_A22ProyFchFin ;
		private bool[] P004R2_n22ProyFchFin ;
		private string[] P004R2_A26ProyTipo ;
		private bool[] P004R2_n26ProyTipo ;
		private string[] P004R2_A25ProyEstado ;
		private bool[] P004R2_n25ProyEstado ;
		private string[] P004R2_A19ProyResponsable ;
		private bool[] P004R2_n19ProyResponsable ;
		private string[] P004R2_A21ProyEstReg ;
		private bool[] P004R2_n21ProyEstReg ;
		private string[] P004R2_A476ProySolPor ;
		private bool[] P004R2_n476ProySolPor ;
		private string[] P004R2_A454ProyAreSol ;
		private bool[] P004R2_n454ProyAreSol ;
		private string[] P004R2_A457ProyClie ;
		private bool[] P004R2_n457ProyClie ;
		private string[] P004R2_A458ProyDes ;
		private bool[] P004R2_n458ProyDes ;
		private string[] P004R2_A20ProyNom ;
		private bool[] P004R2_n20ProyNom ;
		private DateTime[] P004R2_A28ProyFchSol ;
		private bool[] P004R2_n28ProyFchSol ;
		private DateTime[] P004R2_A470ProyFchIni ;
		private bool[] P004R2_n470ProyFchIni ;
		private short[] P004R2_A455ProyAvance ;
		private bool[] P004R2_n455ProyAvance ;
		private decimal[] P004R2_A473ProyHorTot ;
		private bool[] P004R2_n473ProyHorTot ;
		private short[] P004R2_A484ProyPerTot ;
		private bool[] P004R2_n484ProyPerTot ;
		private string[] P004R2_A483ProyOrgCUsuNomC ;
		private bool[] P004R2_n483ProyOrgCUsuNomC ;
		private string[] P004R2_A463ProyEdit ;
		private bool[] P004R2_n463ProyEdit ;
		/// <summary>
		/// Buffers for the current cursor-1 row: project id, record state and user name.
		/// </summary>
		private string[] P004R3_A16ProyId ;
		private string[] P004R3_A518RProyEstReg ;
		private bool[] P004R3_n518RProyEstReg ;
		private string[] P004R3_A29RProyUsu ;
		private GxSimpleCollection<string> AV10ProyEstado=new GxSimpleCollection<string>() ;
		private GxSimpleCollection<string> AV19ProyTipo=new GxSimpleCollection<string>() ;
		private GxSimpleCollection<string> AV15ProyTipoAreaGraf=new GxSimpleCollection<string>() ;
		private GxSimpleCollection<string> AV20ProyResponsable=new GxSimpleCollection<string>() ;
		private GxSimpleCollection<string> AV21RProyUsu=new GxSimpleCollection<string>() ;
		/// <summary>
		/// Project ids from S111; used in the SQL only when AV21RProyUsu has at least one entry.
		/// </summary>
		private GxSimpleCollection<string> AV22CProyId=new GxSimpleCollection<string>() ;
		/// <summary>
		/// Out target for prc_get_proyid_list inside S111.
		/// </summary>
		private GxSimpleCollection<string> GXt_objcol_svchar1=new GxSimpleCollection<string>() ;
		/// <summary>
		/// Flat list of every header and data cell, attached to the result at the end of
		/// executePrivate.
		/// </summary>
		private GXBaseCollection<SdtSDT_EXCEL_Dato> AV13Datos ;
		private SdtSDT_EXCEL aP9_SDT_EXCEL ;
		private SdtSDT_EXCEL AV8SDT_EXCEL ;
		private SdtSDT_EXCEL_Dato AV11Dato ;
	}

	/// <summary>
	/// SQL helper for the procedure: builds the dynamic text of cursor 0, declares both cursors and
	/// copies result columns into the buffers.
	/// </summary>
	public class prc_generar_sdtexcel__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Returns the SQL text of cursor 0 and a 10-slot flag array for the 10 parameters passed
		/// in execute: slots 0 to 5 are the six name matches, 6 and 7 the start date, and 8 and 9
		/// the end date.
		/// </summary>
		protected Object[] conditional_P004R2( IGxContext context ,
		                                       GxSimpleCollection<string> AV20ProyResponsable ,
		                                       GxSimpleCollection<string> AV10ProyEstado ,
		                                       GxSimpleCollection<string> AV19ProyTipo ,
		                                       GxSimpleCollection<short> AV16ProyPrioridad ,
		                                       GxSimpleCollection<string> AV22CProyId ,
		                                       GxSimpleCollection<string> AV15ProyTipoAreaGraf ,
		                                       string AV9ProyNom ,
		                                       DateTime AV18desde_ProyFchSol ,
		                                       DateTime AV17hasta_ProyFchSol ,
		                                       int AV21RProyUsu_Count )
		{
			// Left empty when no filter applies; each AddWhere call adds one condition to it.
			String sWhereString = "" ;
			String scmdbuf ;
			short[] GXv_int2 = new short[10];
			// Base query: projects with left joins that add the client name, the requesting area
			// name and the responsible's name, so a project without a client, area or responsible
			// is still returned with null values there.
			scmdbuf = "SELECT T1.[ProyClieId], T1.[ProyAreSolId], T1.[ProyId], T1.[ProyTipoAreaGraf], T1.[ProyPrioridad], T1.[ProyFchRep], T1.[ProyFchFin], T1.[ProyTipo], T1.[ProyEstado], T1.[ProyResponsable], T1.[ProyEstReg], T1.[ProySolPor], T3.[AreSolNom] AS ProyAreSol, T2.[ClieNom] AS ProyClie, T1.[ProyDes], T1.[ProyNom], T1.[ProyFchSol], T1.[ProyFchIni], T1.[ProyAvance], T1.[ProyHorTot], T1.[ProyPerTot], T4.[OrgCNomC] AS ProyOrgCUsuNomC, T1.[ProyEdit] FROM ((([ACMPROY10] T1 WITH (NOLOCK) LEFT JOIN [ACMCLIE] T2 WITH (NOLOCK) ON T2.[ClieId] = T1.[ProyClieId]) LEFT JOIN [ACMARESOL] T3 WITH (NOLOCK) ON T3.[AreSolId] = T1.[ProyAreSolId]) LEFT JOIN [ORGC] T4 WITH (NOLOCK) ON T4.[OrgCUseCod] = T1.[ProyResponsable])";
			// Projects whose ProyEstReg is 'E' are always excluded, whatever the other filters
			// are.
			AddWhere(ref sWhereString, "(T1.[ProyEstReg] <> 'E')");
			// A blank name text adds no clause, and all six name parameters are flagged as unused;
			// otherwise one OR group matches the text against name, description, client, area,
			// requester and id.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9ProyNom)) )
			{
				AddWhere(ref sWhereString, "((T1.[ProyNom] like '%' + @lV9ProyNom) or (T1.[ProyDes] like '%' + @lV9ProyNom1) or (T2.[ClieNom] like '%' + @lV9ProyNom2) or (T3.[AreSolNom] like '%' + @lV9ProyNom3) or (T1.[ProySolPor] like '%' + @lV9ProyNom4) or (T1.[ProyId] like '%' + @lV9ProyNom5))");
			}
			else
			{
				GXv_int2[0] = 1;
				GXv_int2[1] = 1;
				GXv_int2[2] = 1;
				GXv_int2[3] = 1;
				GXv_int2[4] = 1;
				GXv_int2[5] = 1;
			}
			// DateTime.MinValue means no lower bound; a set date keeps only projects requested on
			// or after it.
			if ( ! (DateTime.MinValue==AV18desde_ProyFchSol) )
			{
				AddWhere(ref sWhereString, "(T1.[ProyFchSol] >= @AV18desde_ProyFchSol)");
			}
			else
			{
				GXv_int2[6] = 1;
			}
			// The SQL refers to the start date only once, so the second copy in execute is always
			// flagged.
			GXv_int2[7] = 1;
			// Same rule for the upper bound: MinValue means no bound, and a set date keeps
			// projects requested on or before it.
			if ( ! (DateTime.MinValue==AV17hasta_ProyFchSol) )
			{
				AddWhere(ref sWhereString, "(T1.[ProyFchSol] <= @AV17hasta_ProyFchSol)");
			}
			else
			{
				GXv_int2[8] = 1;
			}
			// The second copy of the end date is always flagged, for the same reason.
			GXv_int2[9] = 1;
			// Each non-empty collection adds an IN list built by ValueList for SQL Server; an
			// empty collection adds nothing, so that criterion does not filter at all.
			if ( AV20ProyResponsable.Count > 0 )
			{
				AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV20ProyResponsable, "T1.[ProyResponsable] IN (", ")")+")");
			}
			if ( AV10ProyEstado.Count > 0 )
			{
				AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV10ProyEstado, "T1.[ProyEstado] IN (", ")")+")");
			}
			if ( AV19ProyTipo.Count > 0 )
			{
				AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV19ProyTipo, "T1.[ProyTipo] IN (", ")")+")");
			}
			if ( AV16ProyPrioridad.Count > 0 )
			{
				AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV16ProyPrioridad, "T1.[ProyPrioridad] IN (", ")")+")");
			}
			// Tests the count of the user filter, not of AV22CProyId, so the IN list of resolved
			// ids is added whenever users were given.
			if ( AV21RProyUsu_Count > 0 )
			{
				AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV22CProyId, "T1.[ProyId] IN (", ")")+")");
			}
			if ( AV15ProyTipoAreaGraf.Count > 0 )
			{
				AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV15ProyTipoAreaGraf, "T1.[ProyTipoAreaGraf] IN (", ")")+")");
			}
			scmdbuf = scmdbuf + sWhereString;
			// The order by record state, then name, is the order in which rows are written to the
			// sheet.
			scmdbuf = scmdbuf + " ORDER BY T1.[ProyEstReg], T1.[ProyNom]";
			return new Object[]{scmdbuf, GXv_int2} ;
		}

		/// <summary>
		/// Cursor 0 gets its SQL per call from conditional_P004R2, taking the collections, the
		/// name, the dates and the user count from their positions in the dynParam array; any other
		/// cursor goes to the base class.
		/// </summary>
		public override Object[] getDynamicStatement( int cursor ,
		                                              IGxContext context ,
		                                              Object[] dynConstraints )
		{
			switch ( cursor )
			{
				case 0 :
					return conditional_P004R2(context, (GxSimpleCollection<string>)dynConstraints[1] , (GxSimpleCollection<string>)dynConstraints[3] , (GxSimpleCollection<string>)dynConstraints[5] , (GxSimpleCollection<short>)dynConstraints[7] , (GxSimpleCollection<string>)dynConstraints[9] , (GxSimpleCollection<string>)dynConstraints[11] , (string)dynConstraints[12] , (DateTime)dynConstraints[16] , (DateTime)dynConstraints[17] , (int)dynConstraints[19] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// Cursor 0 is declared with the name "scmdbuf" instead of SQL text; its text comes from
		/// getDynamicStatement, while cursor 1 has fixed SQL and takes one parameter, the project
		/// id.
		/// </summary>
		public ICursor[] getCursors( )
		{
			return new Cursor[] {
				 new ForEachCursor("P004R2", "scmdbuf",true, GxErrorMask.GX_NOMASK, false, this,0,true )
				, new ForEachCursor("P004R3", "SELECT [ProyId], [RProyEstReg], [RProyUsu] FROM [ACMPROY20] WITH (NOLOCK) WHERE [ProyId] = ( @A16ProyId) AND [RProyEstReg] = 'A' ORDER BY [ProyId], [RProyUsu] ",true, GxErrorMask.GX_NOMASK, false, this,0,true )
			};
		}

		/// <summary>
		/// Copies the current row into the buffers: column numbers follow the SELECT order starting
		/// at 1, and each nullable column also gets a was-null flag.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
					// ProyId (column 3) has no null flag, so from that point the buf index is no
					// longer simply twice the column number.
					case 0 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((long[]) buf[2])[0] = rslt.getLong(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((string[]) buf[4])[0] = rslt.getString(3, 25);
						((string[]) buf[5])[0] = rslt.getVarchar(4);
						((bool[]) buf[6])[0] = rslt.wasNull(4);
						((short[]) buf[7])[0] = rslt.getShort(5);
						((bool[]) buf[8])[0] = rslt.wasNull(5);
						((DateTime[]) buf[9])[0] = rslt.getGXDateTime(6);
						((bool[]) buf[10])[0] = rslt.wasNull(6);
						((DateTime[]) buf[11])[0] = rslt.getGXDateTime(7);
						((bool[]) buf[12])[0] = rslt.wasNull(7);
						((string[]) buf[13])[0] = rslt.getVarchar(8);
						((bool[]) buf[14])[0] = rslt.wasNull(8);
						((string[]) buf[15])[0] = rslt.getVarchar(9);
						((bool[]) buf[16])[0] = rslt.wasNull(9);
						((string[]) buf[17])[0] = rslt.getString(10, 278);
						((bool[]) buf[18])[0] = rslt.wasNull(10);
						((string[]) buf[19])[0] = rslt.getVarchar(11);
						((bool[]) buf[20])[0] = rslt.wasNull(11);
						((string[]) buf[21])[0] = rslt.getVarchar(12);
						((bool[]) buf[22])[0] = rslt.wasNull(12);
						((string[]) buf[23])[0] = rslt.getVarchar(13);
						((bool[]) buf[24])[0] = rslt.wasNull(13);
						((string[]) buf[25])[0] = rslt.getString(14, 100);
						((bool[]) buf[26])[0] = rslt.wasNull(14);
						((string[]) buf[27])[0] = rslt.getString(15, 40);
						((bool[]) buf[28])[0] = rslt.wasNull(15);
						((string[]) buf[29])[0] = rslt.getVarchar(16);
						((bool[]) buf[30])[0] = rslt.wasNull(16);
						((DateTime[]) buf[31])[0] = rslt.getGXDateTime(17);
						((bool[]) buf[32])[0] = rslt.wasNull(17);
						((DateTime[]) buf[33])[0] = rslt.getGXDateTime(18);
						((bool[]) buf[34])[0] = rslt.wasNull(18);
						((short[]) buf[35])[0] = rslt.getShort(19);
						((bool[]) buf[36])[0] = rslt.wasNull(19);
						((decimal[]) buf[37])[0] = rslt.getDecimal(20);
						((bool[]) buf[38])[0] = rslt.wasNull(20);
						((short[]) buf[39])[0] = rslt.getShort(21);
						((bool[]) buf[40])[0] = rslt.wasNull(21);
						((string[]) buf[41])[0] = rslt.getString(22, 50);
						((bool[]) buf[42])[0] = rslt.wasNull(22);
						((string[]) buf[43])[0] = rslt.getVarchar(23);
						((bool[]) buf[44])[0] = rslt.wasNull(23);
						return;
					// Cursor 1: project id, record state with its null flag, and the user name,
					// which executePrivate joins for column 15.
					case 1 :
						((string[]) buf[0])[0] = rslt.getString(1, 50);
						((string[]) buf[1])[0] = rslt.getString(2, 1);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((string[]) buf[3])[0] = rslt.getVarchar(3);
						return;
			}
		}

	}

}
