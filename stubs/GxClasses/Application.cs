// Stand-in for GeneXus.Application of the GeneXus .NET runtime: the context that a request or a procedure runs in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace GeneXus.Application
{
   public interface IGxSession
   {
      string Get( string key );
      void Set( string key, string value );
   }

   public interface IGxContext
   {
      HttpContext HttpContext { get; set; }
      short Gx_err { get; set; }
      int wbGlbDoneStart { get; set; }
      int wjLocDisableFrm { get; set; }
      int wbHandled { get; set; }
      int nUserReturn { get; set; }
      LocalUtil localUtil { get; }
      msglist GX_msglist { get; }
      GxFileIO FileIOInstance { get; }
      GxHttpAjaxContext httpAjaxContext { get; }
      IDictionary<string, string> HiddenValues { get; }
      StringBuilder Output { get; }
      string RedirectUrl { get; set; }
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext context );
      IGxDataStore GetDataStore( string name );
      void CommitDataStores( string name, IDataStoreProvider provider );
      void CloseConnections( );
      IGxSession GetSession( );
      string GetRequestMethod( );
      string GetCookie( string name );
      string GetMessage( string id, params object[] args );
      string GetWebRoot( );
      bool WillRedirect( );
      void DoAjaxRefresh( );
      bool isSpaRequest( );
      bool isAjaxRequest( );
      int GetBrowserType( );
      string GetBrowserVersion( );
      string GetBuildNumber( int build );
      string GetButtonType( );
      string BuildHTMLColor( int color );
      string convertURL( string url );
      void AddJavascriptSource( string source, string query, bool deferred, bool sync );
      void WriteHtmlText( string text );
      void WriteHtmlTextNl( string text );
      void SendWebValue( string text );
      void skipLines( int lines );
      void CloseHtmlHeader( );
   }

   public class GxContext : IGxContext
   {
      readonly Dictionary<string, string> localSession = new Dictionary<string, string>();
      public HttpContext HttpContext { get; set; }
      public short Gx_err { get; set; }
      public int wbGlbDoneStart { get; set; }
      public int wjLocDisableFrm { get; set; }
      public int wbHandled { get; set; }
      public int nUserReturn { get; set; }
      public LocalUtil localUtil { get; } = new LocalUtil();
      public msglist GX_msglist { get; } = new msglist();
      public GxFileIO FileIOInstance { get; }
      public GxHttpAjaxContext httpAjaxContext { get; }
      public IDictionary<string, string> HiddenValues { get; } = new Dictionary<string, string>();
      public StringBuilder Output { get; } = new StringBuilder();
      public string RedirectUrl { get; set; }

      public GxContext( )
      {
         FileIOInstance = new GxFileIO(this);
         httpAjaxContext = new GxHttpAjaxContext(this);
      }

      public void SetDefaultTheme( string theme ) { }
      public void SetSubmitInitialConfig( IGxContext context ) { }
      public IGxDataStore GetDataStore( string name ) => new GxDataStore();
      /// <summary>
      /// CommitDataStores does nothing in this stub, unlike the GeneXus runtime, which commits the
      /// work of the data stores. Here each statement runs on its own SQLite connection without a
      /// transaction, so it is already stored when this is called.
      /// </summary>
      public void CommitDataStores( string name, IDataStoreProvider provider ) { }
      public void CloseConnections( ) { }
      public IGxSession GetSession( ) => new GxWebSession(HttpContext?.Session, localSession);
      public string GetRequestMethod( ) => HttpContext?.Request.Method ?? "GET";
      public string GetCookie( string name ) => HttpContext?.Request.Cookies[name] ?? "";
      public string GetWebRoot( ) => HttpContext?.RequestServices.GetService<IWebHostEnvironment>()?.WebRootPath ?? Directory.GetCurrentDirectory();
      public bool WillRedirect( ) => !string.IsNullOrEmpty(RedirectUrl);
      public void DoAjaxRefresh( ) { }
      public bool isSpaRequest( ) => false;
      /// <summary>
      /// isSpaRequest and isAjaxRequest always give false in this stub, whereas the GeneXus runtime
      /// inspects the request, so code paths for those requests never run here.
      /// </summary>
      public bool isAjaxRequest( ) => false;
      public int GetBrowserType( ) => 0;
      public string GetBrowserVersion( ) => "";
      public string GetBuildNumber( int build ) => build.ToString();
      public string GetButtonType( ) => "submit";
      public string BuildHTMLColor( int color ) => "#" + color.ToString("X6");
      public string convertURL( string url ) => url;
      /// <summary>
      /// AddJavascriptSource ignores its arguments in this stub and adds no script reference to the
      /// output, unlike the GeneXus runtime.
      /// </summary>
      public void AddJavascriptSource( string source, string query, bool deferred, bool sync ) { }
      public void WriteHtmlText( string text ) => Output.Append(text);
      public void WriteHtmlTextNl( string text ) => Output.AppendLine(text);
      public void SendWebValue( string text ) => Output.Append(System.Net.WebUtility.HtmlEncode(text));
      public void skipLines( int lines ) => Output.AppendLine();
      public void CloseHtmlHeader( ) => Output.AppendLine("</head>");

      public string GetMessage( string id, params object[] args )
      {
         // Only the two listed ids get a text in this stub, and any other id comes back unchanged,
         // while the GeneXus runtime looks messages up in its language resources.
         string text = id switch { "GXM_faildate" => "El valor de %1 no es una fecha válida", "GXM_badnum" => "Número no válido", _ => id };
         for ( int i = 0; i < args.Length; i++ ) text = text.Replace("%" + (i + 1), Convert.ToString(args[i]));
         return text;
      }
   }

   /* The web session; without a request (a procedure run on its own) a session of the context. */
   public class GxWebSession : IGxSession
   {
      readonly ISession session;
      readonly Dictionary<string, string> local;
      public GxWebSession( ISession session, Dictionary<string, string> local ) { this.session = session; this.local = local; }
      public string Get( string key ) => session != null ? session.GetString(key) ?? "" : local.GetValueOrDefault(key, "");
      public void Set( string key, string value )
      {
         if ( session != null ) session.SetString(key, value); else local[key] = value;
      }
   }

   public class msglist
   {
      readonly List<string> items = new List<string>();
      public int ItemCount => items.Count;
      public void addItem( string text, int type, string attribute ) => items.Add(text);
      public string getItemText( int i ) => items[i - 1];
   }

   /* Hidden values that the page sends back in its form (SendState writes them). */
   public class GxHttpAjaxContext
   {
      readonly IGxContext context;
      public GxHttpAjaxContext( IGxContext context ) => this.context = context;
      public void ajax_rsp_assign_sdt_attri( string cmpContext, bool isMasterPage, string name, object value ) { }
      public void ajax_rsp_assign_hidden_sdt( string name, IGxCollection value ) => context.HiddenValues[name] = value.ToJSonNode().ToJsonString();
      public void ajax_rspStartCmp( string name ) { }
      public void ajax_rspEndCmp( ) { }
   }

   /* Text files; a relative path is relative to the web root and a '\' is a folder separator. */
   public class GxFileIO
   {
      readonly IGxContext context;
      StreamWriter writer;
      public GxFileIO( IGxContext context ) => this.context = context;

      public int dfwopen( string path, string separator, string delimiter, int append, string encoding )
      {
         string file = Path.Combine(context.GetWebRoot(), path.Replace('\\', Path.DirectorySeparatorChar));
         Directory.CreateDirectory(Path.GetDirectoryName(file));
         writer = new StreamWriter(file, append != 0, new UTF8Encoding(false));
         return 0;
      }
      public int dfwptxt( string text, int length ) { writer.Write(text); return 0; }
      public int dfwnext( ) { writer.WriteLine(); return 0; }
      public int dfwclose( ) { writer.Dispose(); writer = null; return 0; }
   }
}
