// Stand-in for GeneXus's web host (GxNetCoreStartup): Kestrel on the address --urls gives, /<object>.aspx served by
// creating GeneXus.Programs.<object> from the Intranetu8 assembly, static files from the web root, a session, and
// /login, the stand-in for the security module's sign-in (WSModuloSeguridad), which fills the session as it does.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using GeneXus.Http;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;

namespace GxNetCoreStartup
{
   public class Program
   {
      public static void Main( string[] args ) => Build(WebApplication.CreateBuilder(args)).Run();

      public static WebApplication Build( WebApplicationBuilder builder )
      {
         string webRoot = Path.Combine(builder.Environment.ContentRootPath, "wwwroot");
         Directory.CreateDirectory(webRoot);
         builder.Environment.WebRootPath = webRoot;
         builder.Environment.WebRootFileProvider = new PhysicalFileProvider(webRoot);
         builder.Services.AddDistributedMemoryCache();
         builder.Services.AddSession();
         WebApplication app = builder.Build();
         app.UseStaticFiles();
         app.UseSession();
         app.MapGet("/", () => Results.Redirect("/login"));
         app.MapGet("/login", () => Results.Content(LoginForm, "text/html; charset=utf-8"));
         app.MapPost("/login", (HttpContext http) =>
         {
            IFormCollection form = http.Request.Form;
            http.Session.SetString("SES_CODIGO_USUARIO", form["usuario"].ToString());
            http.Session.SetString("SES_NOMBRE_USUARIO", form["nombre"].ToString());
            string[] programs = form["programas"].ToString().Split(new[] {',', ' ', ';'}, StringSplitOptions.RemoveEmptyEntries);
            http.Session.SetString("SES_PROGRAMAS_PERM", JsonSerializer.Serialize(programs.Select(p => new {Recu_id = p})));
            return Results.Redirect("/wbp_act_proyectos.aspx");
         });
         app.Map("/{name}.aspx", async (HttpContext http, string name) =>
         {
            Type type = typeof(GeneXus.Programs.wbp_act_proyectos).Assembly.GetType("GeneXus.Programs." + name);
            if ( type == null || !typeof(GXHttpHandler).IsAssignableFrom(type) ) { http.Response.StatusCode = 404; return; }
            await ((GXHttpHandler)Activator.CreateInstance(type)).ProcessRequest(http);
         });
         return app;
      }

      const string LoginForm = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><title>Ingreso</title></head><body><form method=\"post\" action=\"/login\">" +
         "<p><label>Usuario <input name=\"usuario\"/></label></p><p><label>Nombre <input name=\"nombre\"/></label></p>" +
         "<p><label>Programas permitidos <input name=\"programas\" placeholder=\"AC570000000\"/></label></p><button type=\"submit\">Ingresar</button></form></body></html>";
   }
}
