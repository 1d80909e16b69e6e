using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Intranetu8.Tests
{
   /* A fresh database from db/schema.sql, named by GX_DB as the program reads it. */
   public static class Db
   {
      /* People U1..U3 active (U4 not); P01..P12 listed, P13 deleted, P14 requested before 01/12/2018. */
      public const string Seed = @"
INSERT INTO ORGA VALUES (1,2020,10,'Sistemas'),(1,2020,20,'Finanzas');
INSERT INTO ORGC VALUES ('U1',1,2020,10,'Ana Pérez Ruiz','Ana','Pérez'),('U2',1,2020,10,'Bruno Soto Díaz','Bruno','Soto'),
  ('U3',1,2020,20,'Carla Ríos Mena','Carla','Ríos'),('U4',1,2020,20,'Diego Vega Luna','Diego','Vega');
INSERT INTO ACMUSRPWD VALUES ('U1','ACT'),('U2','ACT'),('U3','ACT'),('U4','BAJ');
INSERT INTO ACMCLIE VALUES (1,'Cliente Uno'),(2,'Zeta Corp');
INSERT INTO ACMARESOL VALUES (1,'Contabilidad'),(2,'Zeta Ops');
INSERT INTO ACMPROY10 VALUES
 ('P01','Proyecto 1','Descripción 1',1,1,'Solicitante 1','U1','P',1,'1','A','A',5,2.5,0,'2019-01-01','2019-01-15','2020-06-10','2020-09-15','S'),
 ('P02','Zeta app','Descripción 2',1,1,'Solicitante 2','U1','P',1,'1','A','A',10,5,0,'2019-02-01','2019-01-15','2020-09-10',NULL,'S'),
 ('P03','Proyecto 3','Descripción 3',1,1,'Solicitante 3','U1','P',1,'4','A','A',15,7.5,0,'2019-03-01','2019-01-15','2020-09-20','2020-12-01','S'),
 ('P04','Proyecto 4','Migración zeta',1,1,'Solicitante 4','U1','P',1,'1','A','A',20,10,0,'2019-04-01','2019-01-15','2020-01-10',NULL,'S'),
 ('P05','Proyecto 5','Descripción 5',1,1,'Solicitante 5','U2','P',1,'1','A','A',25,12.5,0,'2019-05-01','2019-01-15','2020-01-10',NULL,'S'),
 ('P06','Proyecto 6','Descripción 6',2,1,'Solicitante 6','U2','P',1,'1','A','A',30,15,0,'2019-06-01','2019-01-15','2020-01-10',NULL,'S'),
 ('P07','Proyecto 7','Descripción 7',1,1,'Solicitante 7','U2','R',1,'4','A','A',35,17.5,0,'2019-07-01','2019-01-15','2020-01-10',NULL,'S'),
 ('P08','Proyecto 8','Descripción 8',1,2,'Solicitante 8','U2','R',1,'1','A','A',40,20,0,'2019-08-01','2019-01-15','2020-01-10',NULL,'S'),
 ('P09','Proyecto 9','Descripción 9',1,1,'Solicitante 9','U3','R',3,'1','A','A',45,22.5,0,'2019-09-01','2019-01-15','2020-01-10',NULL,'S'),
 ('P10','Proyecto 10','Descripción 10',1,1,'Juan Zeta','U3','R',1,'1','A','A',50,25,0,'2019-10-01','2019-01-15','2020-01-10',NULL,'S'),
 ('P11','Proyecto 11','Descripción 11',1,1,'Solicitante 11','U3','T',1,'1','A','A',55,27.5,0,'2019-11-01','2019-01-15','2020-01-10',NULL,'S'),
 ('P12','Proyecto 12','Descripción 12',1,1,'Solicitante 12','U3','T',1,'1','A','G',60,30,0,'2019-12-01','2019-01-15','2020-01-10',NULL,'N'),
 ('P13','Borrado','Descripción 13',1,1,'Solicitante 13','U4','P',1,'1','E','A',0,0,0,'2019-06-01','2019-01-15','2020-01-10',NULL,'S'),
 ('P14','Antiguo','Descripción 14',1,1,'Solicitante 14','U1','P',1,'1','A','A',0,0,0,'2018-11-30','2018-01-15','2020-01-10',NULL,'S');
INSERT INTO ACMPROY20 VALUES ('P01','U1','A','Ana Pérez Ruiz'),('P01','U2','A','Bruno Soto Díaz'),('P02','U2','A','Bruno Soto Díaz'),
 ('P03','U3','I','Carla Ríos Mena'),('P05','U3','A','Carla Ríos Mena'),('P11','U1','A','Ana Pérez Ruiz'),('P11','U3','A','Carla Ríos Mena'),
 ('P13','U4','A','Diego Vega Luna');";

      /// <summary>
      /// Each call makes a new file named by a fresh GUID, so no test sees rows left by another.
      /// The files are left in the temp folder.
      /// </summary>
      public static void Fresh( string rows = Seed )
      {
         string file = Path.Combine(Path.GetTempPath(), "intranetu8-" + Guid.NewGuid() + ".db");
         // This has to be set before Execute, which reads the same variable to find the file.
         Environment.SetEnvironmentVariable("GX_DB", file);
         // Schema and rows go in one command text; Microsoft.Data.Sqlite runs every statement in
         // it in turn.
         Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "db", "schema.sql")) + rows);
      }

      /// <summary>
      /// Opens a new connection on every call and returns the first column of the first row, or
      /// null when no row comes back. SQLite counts come back as long, so tests compare COUNT(*)
      /// with 1L.
      /// </summary>
      public static object Execute( string sql )
      {
         using SqliteConnection connection = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("GX_DB"));
         connection.Open();
         using SqliteCommand command = connection.CreateCommand();
         command.CommandText = sql;
         return command.ExecuteScalar();
      }

      /* The value of a query, waiting for a row that a procedure submitted in the background. */
      public static object Await( string sql )
      {
         // Polls up to 100 times, 50 ms apart, about five seconds in all, while the query gives no
         // row. A last query follows, so the result is still null if nothing arrived in time.
         for ( int i = 0; i < 100 && Execute(sql) == null; i++ ) Thread.Sleep(50);
         return Execute(sql);
      }
   }

   /* A browser on the host stand-in (in process): signs in, opens the page and posts its form. */
   public sealed class Browser : IAsyncDisposable
   {
      readonly WebApplication app;
      HttpClient client;
      /// <summary>
      /// Html, Location and Status always describe the most recent response, set by Send.
      /// </summary>
      public string Html = "", Location = "";
      public HttpStatusCode Status;

      Browser( WebApplication app ) => this.app = app;

      /// <summary>
      /// Each browser gets its own content root and its own app, so sessions are not shared. The
      /// default program list holds the permission the page checks; any other list gets a redirect.
      /// </summary>
      public static async Task<Browser> SignIn( string programs = "AC570000000" )
      {
         string root = Path.Combine(Path.GetTempPath(), "intranetu8-web-" + Guid.NewGuid());
         Directory.CreateDirectory(root);
         WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions {ContentRootPath = root});
         builder.WebHost.UseTestServer();
         Browser browser = new Browser(GxNetCoreStartup.Program.Build(builder));
         await browser.app.StartAsync();
         browser.client = browser.app.GetTestClient();
         // Signs in as U1, the user whose code the audit row later shows.
         HttpResponseMessage login = await browser.client.PostAsync("/login", new FormUrlEncodedContent(new Dictionary<string, string> {{"usuario", "U1"}, {"nombre", "Ana Pérez"}, {"programas", programs}}));
         // Keeps only the name=value part of each Set-Cookie, dropping the attributes after ';',
         // so later requests carry the session that /login filled. GetValues throws if the
         // response set no cookie.
         browser.client.DefaultRequestHeaders.Add("Cookie", login.Headers.GetValues("Set-Cookie").Select(c => c.Split(';')[0]));
         // Loads the page once so Html holds the form that Post copies.
         await browser.Open();
         return browser;
      }

      public Task Open( ) => Send(client.GetAsync("/wbp_act_proyectos.aspx"));

      /* Posts the page's form as a browser does, with the given fields set. */
      public Task Post( params string[] fieldValues )
      {
         // Splits each argument at its first '=' only. For example "_EventName=E'BUSCAR'." gives
         // the key _EventName. An argument without '=' throws, and so does a name given twice.
         Dictionary<string, string> set = fieldValues.Select(f => f.Split('=', 2)).ToDictionary(f => f[0], f => f[1]);
         List<KeyValuePair<string, string>> form = set.Select(f => new KeyValuePair<string, string>(f.Key, f.Value)).ToList();
         // Copies only hidden and text inputs written with type before name before value,
         // HTML-decoded as a browser would send them. Fields passed in override them, and other
         // controls are not sent.
         foreach ( Match input in Regex.Matches(Html, "<input type=\"(?:hidden|text)\"[^>]*? name=\"([^\"]+)\" value=\"([^\"]*)\"") )
            if ( !set.ContainsKey(input.Groups[1].Value) ) form.Add(new KeyValuePair<string, string>(input.Groups[1].Value, WebUtility.HtmlDecode(input.Groups[2].Value)));
         return Send(client.PostAsync("/wbp_act_proyectos.aspx", new FormUrlEncodedContent(form)));
      }

      /// <summary>
      /// Location values such as DOC_IMP/... have no leading slash, so one is added.
      /// </summary>
      public async Task<string> Download( string url ) => await client.GetStringAsync("/" + url);

      async Task Send( Task<HttpResponseMessage> request )
      {
         HttpResponseMessage response = await request;
         Status = response.StatusCode;
         // Redirects are not followed, so a redirect's target is kept here for tests to check.
         Location = response.Headers.Location?.OriginalString ?? "";
         Html = await response.Content.ReadAsStringAsync();
      }

      /* The values of a grid column (PROYID_0001, PROYID_0002, ...). */
      public List<string> Column( string name ) =>
         Regex.Matches(Html, "name=\"" + name + "_\\d{4}\" value=\"([^\"]*)\"").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();

      /// <summary>
      /// For example Chosen("CHOSENESTADO", 4) gives
      /// CHOSENESTADO_Attribute={"Chosenresult":[{"Value":"4"}]}, one chosen value per control.
      /// </summary>
      public static string Chosen( string control, int id ) => control + "_Attribute={\"Chosenresult\":[{\"Value\":\"" + id + "\"}]}";

      public async ValueTask DisposeAsync( ) => await app.DisposeAsync();
   }
}
