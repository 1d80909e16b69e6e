/*
 * Calls the page's procedures directly with a GxContext and reads their out and ref results, on a
 * fresh seeded database. The cases cover the paging texts, the responsable lists and HTML, the
 * permission check against the session, the background audit write and the Excel export. Expected
 * values are traced from the seed rows.
 */
using System;
using System.IO;
using System.Linq;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace Intranetu8.Tests
{
   /* The procedures, called as the page calls them, on a fresh database with the seed's rows. */
   public class ProcedureTests
   {
      /// <summary>
      /// A new context comes with each test instance. Its session is what pract_accion_permitida
      /// reads.
      /// </summary>
      readonly IGxContext context = new GxContext();
      public ProcedureTests( ) => Db.Fresh();

      static GxSimpleCollection<string> Strings( params string[] values )
      {
         GxSimpleCollection<string> collection = new GxSimpleCollection<string>();
         foreach ( string v in values ) collection.Add(v, 0);
         return collection;
      }

      [Fact]
      public void Paginado_gives_the_texts_wraps_past_the_last_page_and_says_when_there_are_no_rows( )
      {
         int page = 2;
         // 23 rows give 3 pages of 10, so page 2 covers rows 11 to 20.
         new prc_paginado(context).execute(23, ref page, out int total, out string text, out string text2);
         Assert.Equal((2, 3, "Mostrando de 11 a 20 de 23 registros", "Mostrando página 2 de 3"), (page, total, text, text2));
         // Page 4 is past the last page, 3, so the ref page comes back as 1.
         page = 4;
         new prc_paginado(context).execute(23, ref page, out total, out text, out _);
         Assert.Equal((1, "Mostrando de 1 a 10 de 23 registros"), (page, text));
         new prc_paginado(context).execute(0, ref page, out total, out text, out text2);
         Assert.Equal((0, "No se han encontrado registros", "No se han encontrado registros"), (total, text, text2));
      }

      [Fact]
      public void Responsables_lists_give_one_entry_a_person_leaving_out_deleted_and_inactive_projects( )
      {
         new prc_get_responsables(context).execute(out GXBaseCollection<SdtSDT_RESPONSABLE> responsables);
         Assert.Equal(new[] {"U1 Ana Pérez Ruiz", "U2 Bruno Soto Díaz", "U3 Carla Ríos Mena"}, responsables.Select(r => r.gxTpr_Resusecod + " " + r.gxTpr_Resusenomcom));
         new prc_get_responsablesdesarrollo(context).execute(out GXBaseCollection<SdtSDT_RESPONSABLE> desarrollo);
         Assert.Equal(new[] {"U1", "U2", "U3"}, desarrollo.Select(r => r.gxTpr_Resusecod));
      }

      [Fact]
      public void Proyid_list_gives_the_active_projects_of_the_development_responsables( )
      {
         // U3 is active on P05 and P11 and inactive on P03. U4's only project, P13, is deleted.
         new prc_get_proyid_list(context).execute(Strings("U3", "U4"), out GxSimpleCollection<string> ids);
         Assert.Equal(new[] {"P05", "P11"}, ids);
      }

      [Fact]
      public void Responsables_html_gives_each_active_responsables_initials_or_a_plus( )
      {
         new prc_act_get_responsables_proy(context).execute("P01", out string html);
         Assert.Contains("title=\"Ana P&#233;rez Ruiz\">AP</div><div class=\"css_act_miembro\" title=\"Bruno Soto D&#237;az\">BS</div>", html);
         // P03's only responsable, U3, is inactive, so a plus is shown instead of initials.
         new prc_act_get_responsables_proy(context).execute("P03", out html);
         Assert.Contains(">+</div>", html);
      }

      [Fact]
      public void Cargar_responsables_lists_everyone_active_by_name_marking_the_projects( )
      {
         new prc_act_cargar_responsables(context).execute("P11", out GXBaseCollection<Sdtsdt_responsables_proyectos> list);
         // Each line has the code, the mark flag (1 for members of P11), the bold name and the
         // area from ORGA.
         Assert.Equal(new[] {"U1 1 <B>Ana Pérez Ruiz</B> [Sistemas]", "U2 0 <B>Bruno Soto Díaz</B> [Sistemas]", "U3 1 <B>Carla Ríos Mena</B> [Finanzas]"},
            list.Select(r => r.gxTpr_Usuariocod + " " + r.gxTpr_Marca_flag + " " + r.gxTpr_Usuarionombre));
         // Item(1) is Ana, the first entry, so these collections count from 1.
         Assert.Contains("fa-check-square-o", list.Item(1).gxTpr_Marca_html);
         Assert.Contains("fa-square-o", list.Item(2).gxTpr_Marca_html);
      }

      [Fact]
      public void Completardatos_counts_each_projects_active_development_responsables( )
      {
         new prc_completardatos_proyectos(context).execute();
         // P01 has U1 and U2 active; P02 has U2; P03's only row is inactive; P04 has none.
         Assert.Equal("P01 2,P02 1,P03 0,P04 0", Db.Execute("SELECT group_concat(ProyId || ' ' || ProyPerTot) FROM (SELECT * FROM ACMPROY10 WHERE ProyId <= 'P04' ORDER BY ProyId)"));
      }

      [Fact]
      public void Accion_permitida_answers_from_the_programs_in_the_session( )
      {
         // The second program carries a trailing space yet still matches below.
         context.GetSession().Set("SES_PROGRAMAS_PERM", "[{\"Recu_id\":\"AC100000000\"},{\"Recu_id\":\"AC570000000 \"}]");
         Assert.True(new pract_accion_permitida(context).executeUdp("AC570000000"));
         Assert.False(new pract_accion_permitida(context).executeUdp("AC570000001"));
      }

      [Fact]
      public void Guardar_auditoria_leaves_one_audit_row( )
      {
         // executeSubmit runs in the background, hence the Await below. The date is today's, in
         // ISO form.
         new pract_guardar_auditoria(context).executeSubmit("U1", "Ana", "wbp_act_proyectos", "Proyectos (Lista)", "Se ha ingresado Proyectos (Lista)");
         Assert.Equal("U1|Ana|wbp_act_proyectos|Proyectos (Lista)|Se ha ingresado Proyectos (Lista)|" + DateTime.Today.ToString("yyyy-MM-dd"),
            Db.Await("SELECT AActUsu || '|' || AActUsuNom || '|' || AActPgmNom || '|' || AActPgmDes || '|' || AActDes || '|' || AActFch FROM AACT"));
      }

      [Fact]
      public void Excel_of_the_filtered_list_joins_responsables_and_writes_accents_as_entities( )
      {
         // Only the development responsable filter U2 is set, which gives P01 and P02.
         new prc_generar_sdtexcel(context).execute("", Strings(), Strings(), DateTime.MinValue, DateTime.MinValue, new GxSimpleCollection<short>(), Strings(), Strings(), Strings("U2"), out SdtSDT_EXCEL excel);
         // A header row and two data rows of 17 cells each: 3 × 17 = 51.
         Assert.Equal(17 * 3, excel.gxTpr_Datos.Count);
         Assert.Equal(new[] {"Proyecto 1", "Zeta app"}, excel.gxTpr_Datos.Where(d => d.gxTpr_Fila > 1 && d.gxTpr_Columna == 1).Select(d => d.gxTpr_Dato));
         // Row 2 is P01, whose responsables column joins U1 and U2 with a slash.
         Assert.Equal("U1/U2", excel.gxTpr_Datos.Single(d => d.gxTpr_Fila == 2 && d.gxTpr_Columna == 15).gxTpr_Dato);
         string name = "Lista Proyectos";
         // The name's space is dropped and digits are appended; the path is relative to the
         // working directory.
         new prc_seg_generarexcel(context).execute(ref name, excel, out string file);
         Assert.Matches(@"^DOC_IMP/ListaProyectos\d+\.xls$", file);
         string written = File.ReadAllText(file);
         File.Delete(file);
         // Accented capitals such as Ó are written as &Oacute;.
         Assert.Contains("<B>DESCRIPCI&Oacute;N</B>", written);
         Assert.Contains(">Descripci&oacute;n 1 </TD>", written);
      }
   }
}
