/*
 * Drives the list page the way a signed-in browser does. Each test starts on a fresh seeded
 * database, loads the page, then posts events named in _EventName and checks the grid's columns,
 * the paging texts, redirects, the Excel file and the audit table. The expected ids follow from
 * the seed: 12 listed projects, latest request date first, 10 to a page.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Intranetu8.Tests
{
   /* wbp_act_proyectos as the host serves it to a browser, on a fresh database with the seed's rows. */
   public class PageTests
   {
      /// <summary>
      /// xUnit builds a new instance for each test, so every test gets its own database file.
      /// </summary>
      public PageTests( ) => Db.Fresh();

      [Fact]
      public async Task Opening_the_list_shows_page_one_with_its_filters_and_leaves_an_audit_row( )
      {
         await using Browser browser = await Browser.SignIn();
         Assert.Contains("<h1>Proyectos (Lista)        <small>Lista de proyectos, requerimientos y tareas cotidianas</small>", browser.Html);
         Assert.Contains("<li class=\"active\">Proyectos (Lista)</li>", browser.Html);
         // One multi-select for each of the six chosen filters the theory below exercises.
         Assert.Equal(6, Regex.Matches(browser.Html, "<select multiple").Count);
         Assert.Contains("<option value=\"3\">Carla R&#237;os Mena</option>", browser.Html);
         // P12 (requested 2019-12-01) down to P03. P13 is deleted and P14 predates the cut-off, so
         // only 12 rows are counted.
         Assert.Equal(new[] {"P12", "P11", "P10", "P09", "P08", "P07", "P06", "P05", "P04", "P03"}, browser.Column("PROYID"));
         Assert.Contains("Mostrando de 1 a 10 de 12 registros", browser.Html);
         Assert.Contains("Mostrando p&#225;gina 1 de 2", browser.Html);
         // Index 1 is P11, whose active development responsables are U1 and U3.
         Assert.Contains("title=\"Ana P&#233;rez Ruiz\">AP</div><div class=\"css_act_miembro\" title=\"Carla R&#237;os Mena\">CR</div>", browser.Column("PROYRESPHTML")[1]);
         // Index 7 is P05, which has a single active responsable row (U3).
         Assert.Equal("1", browser.Column("PROYPERTOT")[7]);
         // Index 9 is P03, with state 4, the state the estado filter below matches for P07 and
         // P03.
         Assert.Contains("En pruebas</div>", browser.Column("PROYESTADOHTML")[9]);
         // The audit row is submitted in the background, so Await polls for it.
         Assert.Equal("U1 Se ha ingresado Proyectos (Lista)", Db.Await("SELECT AActUsu || ' ' || AActDes FROM AACT"));
      }

      [Fact]
      public async Task Without_the_permission_the_page_sends_the_browser_to_the_not_authorised_page( )
      {
         await using Browser browser = await Browser.SignIn("AC100000000");
         Assert.Equal(HttpStatusCode.Redirect, browser.Status);
         // The query part is escaped in the header, so it is unescaped before comparing.
         Assert.Equal("wpact_no_autorizado.aspx?Proyectos (Lista)", Uri.UnescapeDataString(browser.Location));
         await using Browser permitted = await Browser.SignIn();
         // Waits for the permitted visit's row, then gives any late submission 300 ms. A count of
         // one shows the denied visit wrote no audit row.
         Db.Await("SELECT 1 FROM AACT");
         System.Threading.Thread.Sleep(300);
         Assert.Equal(1L, Db.Execute("SELECT COUNT(*) FROM AACT"));
      }

      [Fact]
      public async Task Search_by_text_looks_in_name_description_client_area_requester_and_id_and_a_bad_date_is_reported( )
      {
         await using Browser browser = await Browser.SignIn();
         // Moving to page 2 first shows that a search starts again from page 1.
         await browser.Post("_EventName=E'PAGE SIGUIENTE'.");
         // zeta matches each field once: P02's name, P04's description, P06's client, P08's area
         // and P10's requester.
         await browser.Post("_EventName=E'BUSCAR'.", "vPROYNOM=zeta");
         Assert.Equal(new[] {"P10", "P08", "P06", "P04", "P02"}, browser.Column("PROYID"));
         Assert.Contains("Mostrando de 1 a 5 de 5 registros", browser.Html);
         await browser.Post("_EventName=E'BUSCAR'.", "vPROYNOM=P11");
         Assert.Equal(new[] {"P11"}, browser.Column("PROYID"));
         // There is no 31 February, so the date filter is rejected.
         await browser.Post("_EventName=E'BUSCAR'.", "vPROYNOM=", "vHASTA_PROYFCHFIN=31/02/2020");
         Assert.Contains("El valor de Fecha Fin no es una fecha v&#225;lida", browser.Html);
      }

      [Fact]
      public async Task Paging_goes_to_the_next_first_last_and_previous_page( )
      {
         await using Browser browser = await Browser.SignIn();
         await browser.Post("_EventName=E'PAGE SIGUIENTE'.");
         // Page 2 holds the last 2 of the 12 rows.
         Assert.Equal(new[] {"P02", "P01"}, browser.Column("PROYID"));
         Assert.Contains("Mostrando de 11 a 12 de 12 registros", browser.Html);
         await browser.Post("_EventName=E'PAGE PRIMERA'.");
         Assert.Equal("P12", browser.Column("PROYID")[0]);
         await browser.Post("_EventName=E'PAGE ULTIMA'.");
         Assert.Equal(new[] {"P02", "P01"}, browser.Column("PROYID"));
         Assert.Contains("Mostrando p&#225;gina 2 de 2", browser.Html);
         await browser.Post("_EventName=E'PAGE ANTERIOR'.");
         Assert.Equal("P12", browser.Column("PROYID")[0]);
         Assert.Contains("Mostrando p&#225;gina 1 de 2", browser.Html);
         // A search with no rows, then paging back from it twice, must still give the full list,
         // without a warning, once the search is cleared.
         await browser.Post("_EventName=E'BUSCAR'.", "vPROYNOM=nada");
         await browser.Post("_EventName=E'PAGE ANTERIOR'.");
         await browser.Post("_EventName=E'PAGE ANTERIOR'.");
         await browser.Post("_EventName=E'BUSCAR'.", "vPROYNOM=");
         Assert.Contains("Mostrando de 1 a 10 de 12 registros", browser.Html);
         Assert.DoesNotContain("gx-warning-message", browser.Html);
      }

      [Theory]
      [InlineData("vDESDE_PROYFCHSOL=01/03/2019|vHASTA_PROYFCHSOL=31/05/2019", "P05 P04 P03")]
      [InlineData("vDESDE_PROYFCHFIN=01/09/2020|vHASTA_PROYFCHFIN=30/09/2020", "P02 P01")]
      [InlineData("CHOSENRESPONSABLE:2", "P08 P07 P06 P05")]
      [InlineData("CHOSENRESPONSABLED:3", "P11 P05")]
      [InlineData("CHOSENPRIORIDAD:3", "P09")]
      [InlineData("CHOSENTIPO:3", "P12 P11")]
      [InlineData("CHOSENESTADO:4", "P07 P03")]
      [InlineData("CHOSENDIVISION:3", "P12")]
      public async Task Each_filter_narrows_the_list( string filters, string ids )
      {
         await using Browser browser = await Browser.SignIn();
         // A filter written as NAME:n becomes a chosen-value field; anything else is posted as it
         // stands.
         string[] fields = filters.Split('|').Select(f => f.Contains(':') ? Browser.Chosen(f.Split(':')[0], int.Parse(f.Split(':')[1])) : f).ToArray();
         await browser.Post(fields.Append("_EventName=E'BUSCAR'.").ToArray());
         Assert.Equal(ids, string.Join(" ", browser.Column("PROYID")));
      }

      [Fact]
      public async Task Generar_excel_sends_the_browser_to_the_file_of_the_filtered_list( )
      {
         await using Browser browser = await Browser.SignIn();
         // State 4 leaves P03 and P07.
         await browser.Post("_EventName=E'BUSCAR'.", Browser.Chosen("CHOSENESTADO", 4));
         await browser.Post("_EventName=E'GENERAR EXCEL'.");
         Assert.Matches(@"^DOC_IMP/ListaProyectos\d+\.xls$", browser.Location);
         string xls = await browser.Download(browser.Location);
         // 17 header cells, one for each column of the sheet.
         Assert.Equal(17, Regex.Matches(xls, "BGCOLOR=\"#00B050\" style=\"color: #FFF;\"><B>").Count);
         // Unlike the page, the file lists the rows in ascending id order.
         Assert.Equal(new[] {"Proyecto 3", "Proyecto 7"}, Regex.Matches(xls, "<TR><TD align = \"LEFT\" colspan=\"1\">([^<]*) </TD>").Select(m => m.Groups[1].Value));
         // U3 is only an inactive responsable of P03, so that name does not appear in the file.
         Assert.DoesNotContain(">U3 </TD>", xls);
      }

      [Fact]
      public async Task A_rows_responsables_cell_shows_everyone_active_with_the_projects_marked( )
      {
         await using Browser browser = await Browser.SignIn();
         // Row 0002 of the grid is P11.
         await browser.Post("_EventName=EPROYRESPHTML.CLICK.0002");
         string modal = browser.Html.Substring(browser.Html.IndexOf("id=\"MYMODAL\""));
         Assert.Contains("Responsables del desarrollo: Proyecto 11 (P11)", modal);
         // Everyone active appears, and U4 does not. Ana and Carla are checked as P11's active
         // responsables.
         Assert.Equal(new[] {"check-square-o Ana", "square-o Bruno", "check-square-o Carla"},
            Regex.Matches(modal, "fa-icon-act fa-([a-z-]+)\".*?<B>(\\w+)").Select(m => m.Groups[1].Value + " " + m.Groups[2].Value));
         await browser.Post("_EventName=E'RESPONSABLE'.", "GRID_ROW=0002");
         Assert.Contains("Responsables del desarrollo: Proyecto 11 (P11)", browser.Html);
      }
   }
}
