// Stand-in for the web layer of the GeneXus .NET runtime (GeneXus.Http, GeneXus.WebControls): runs a web panel's
// life cycle and writes plain HTML that works in a browser with no script of GeneXus's own. A control with a server
// event is a submit button that posts _EventName; a grid row is chosen with GRID_ROW.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.WebControls;
using Microsoft.AspNetCore.Http;

namespace GeneXus.Http
{
   public abstract class GXHttpHandler
   {
      protected IGxContext context;
      protected bool IsMain;
      protected msglist GX_msglist => context.GX_msglist;

      /* The entry the host calls. */
      public async Task ProcessRequest( HttpContext httpContext )
      {
         if ( httpContext.Request.HasFormContentType ) await httpContext.Request.ReadFormAsync();
         await httpContext.Session.LoadAsync();
         context.HttpContext = httpContext;
         webExecute();
         if ( context.WillRedirect() ) httpContext.Response.Redirect(context.RedirectUrl);
         else
         {
            httpContext.Response.ContentType = "text/html; charset=utf-8";
            await httpContext.Response.WriteAsync(context.Output.ToString());
         }
      }

      public virtual void webExecute( ) { }
      public virtual void initialize( ) { }
      public virtual void cleanup( ) { }
      public virtual void InitializeDynEvents( ) { }
      readonly Dictionary<string, string> eventParameters = new Dictionary<string, string>();
      protected void setEventMetadata( string eventName, string metadata )
      {
         if ( metadata.StartsWith("{handler") ) eventParameters[eventName] = metadata;
      }

      /* Before a posted event runs, its input variables (iparms) take the values that the page posted back. */
      protected void ReadEventParameters( )
      {
         string evt = Regex.Match(cgiGet("_EventName"), @"^E(.*?)(\.\d{4})?\.$").Groups[1].Value;
         foreach ( Match parm in Regex.Matches(eventParameters.GetValueOrDefault(evt, ""), @"\{av:'(AV\w+)',fld:'(\w+)'") )
         {
            FieldInfo field = GetType().GetField(parm.Groups[1].Value, BindingFlags.NonPublic | BindingFlags.Instance);
            string value = cgiGet(parm.Groups[2].Value);
            if ( field.GetValue(this) is IGxCollection collection ) ajax_req_read_hidden_sdt(value, collection);
            else if ( field.FieldType == typeof(DateTime) ) field.SetValue(this, context.localUtil.CToD(value, 2));
            else if ( field.FieldType == typeof(string) ) field.SetValue(this, value);
            else field.SetValue(this, Convert.ChangeType(context.localUtil.CToN(value, ".", ","), field.FieldType));
         }
      }
      protected void flushBuffer( ) { }

      protected string cgiGet( string name ) => context.HttpContext?.Request.HasFormContentType == true ? context.HttpContext.Request.Form[name].FirstOrDefault() ?? "" : "";
      protected void CallWebObject( string url ) => context.RedirectUrl = url;
      protected string formatLink( string link ) => link;
      protected string UrlEncode( string s ) => Uri.EscapeDataString(s);
      /// <summary>
      /// Returns the value as posted and ignores the key; the GeneXus runtime decrypts the value
      /// with that key.
      /// </summary>
      protected string Decrypt64( string value, string key ) => value;
      /// <summary>
      /// Gives an empty token; the GeneXus runtime signs the value and returns that signature.
      /// </summary>
      protected string GetSecureSignedToken( string prefix, string value, IGxContext context ) => "";
      /// <summary>
      /// AssignAttri and AssignProp do nothing here; in the GeneXus runtime they send the new value
      /// of a variable or control property to the browser in an Ajax response.
      /// </summary>
      protected void AssignAttri( string cmpContext, bool isMasterPage, string name, string value ) { }
      protected void AssignProp( string cmpContext, bool isMasterPage, string control, string property, string value, bool sendAjax ) { }
      protected void ajax_req_read_hidden_sdt( string json, IGxCollection collection ) => collection.FromJSonNode(System.Text.Json.Nodes.JsonNode.Parse(string.IsNullOrEmpty(json) ? "[]" : json));
      protected bool isFullAjaxMode( ) => false;
      /// <summary>
      /// Both modes are always false, so generated code takes its full-page branches; the GeneXus
      /// runtime answers from the request.
      /// </summary>
      protected bool isAjaxCallMode( ) => false;
      /// <summary>
      /// Does nothing; the GeneXus runtime sends the row to the browser as part of an Ajax grid
      /// load.
      /// </summary>
      protected void DoAjaxLoad( int grid, GXWebRow row ) { }
      protected bool isJsOutputEnabled( ) => false;
      protected void enableOutput( ) { }
      protected void disableOutput( ) { }
      protected void enableJsOutput( ) { }
      protected void disableJsOutput( ) { }
      protected void SendAjaxEncryptionKey( ) { }
      protected void SendSecurityToken( string prefix ) { }
      protected void SendComponentObjects( ) { }
      protected void SendServerCommands( ) { }

      /* Writes the hidden values of the page into its form. */
      protected void SendState( )
      {
         foreach ( KeyValuePair<string, string> hidden in context.HiddenValues )
            context.WriteHtmlTextNl("<input type=\"hidden\" name=\"" + hidden.Key + "\" value=\"" + WebUtility.HtmlEncode(hidden.Value) + "\"/>");
      }

      protected GXWebComponent getWebComponent( Type caller, string nameSpace, string name, object[] args ) =>
         (GXWebComponent)Activator.CreateInstance(caller.Assembly.GetType(nameSpace + "." + name), args);
   }

   public class GXMasterPage
   {
      public void master_styles( ) { }
   }

   public abstract class GXDataArea : GXHttpHandler
   {
      protected GXMasterPage MasterPageObj = new GXMasterPage();

      /* A web panel's life cycle: start, the posted event, then the page. */
      public override void webExecute( )
      {
         initialize();
         initialize_properties();
         InitializeDynEvents();
         executeStartEvent();
         if ( context.GetRequestMethod() == "POST" ) ReadEventParameters();
         DispatchEvents();
         if ( !context.WillRedirect() )
         {
            context.WriteHtmlText("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\"/>\n");
            RenderHtmlOpenForm();
            RenderHtmlContent();
            RenderHtmlCloseForm();
            context.WriteHtmlTextNl("</body>\n</html>");
         }
         cleanup();
      }

      public virtual void initialize_properties( ) { }
      public virtual void executeStartEvent( ) { }
      public virtual void RenderHtmlOpenForm( ) { }
      public virtual void RenderHtmlContent( ) { }
      public virtual void RenderHtmlCloseForm( ) { }
      public virtual void DispatchEvents( ) { }
      public virtual bool HasEnterEvent( ) => false;
      public virtual bool SupportAjaxEvent( ) => false;
      public virtual GXWebForm GetForm( ) => null;
      public virtual string GetSelfLink( ) => "";
      public virtual string GetPgmname( ) => "";
      public virtual string GetPgmdesc( ) => "";
   }

   public class GXWebComponent : GXHttpHandler
   {
      public string Name { get; set; }
      public virtual void ComponentInit( ) { }
      public virtual void setjustcreated( ) { }
      public virtual void componentprepare( object[] parms ) { }
      public virtual void componentbind( object[] values ) { }
      public virtual void componentstart( ) { }
      public virtual void componentdraw( ) { }
      public virtual void componentjscripts( ) { }
   }

   public class GXNullWebComponent : GXWebComponent { }

   public class GXWebForm
   {
      public string Caption = "", Headerrawhtml = "", Background = "", Internalname = "", Class = "";
      public int Textcolor, Backcolor;
      public StringCollection Jscriptsrc = new StringCollection();
   }

   public static class GxWebStd
   {
      static string Encode( string s ) => WebUtility.HtmlEncode(s);

      /* The server event of a control's event text ('',false,'E\'BUSCAR\'.'), or "" for none or a client event. */
      static string ServerEvent( string eventJs )
      {
         string[] parts = eventJs.Replace("\\'", "\u0001").Split('\'');
         string evt = parts.Length > 3 ? parts[3].Replace("\u0001", "'") : "";
         return evt.StartsWith("E") && evt.EndsWith(".") ? evt : "";
      }

      static void EventButton( IGxContext context, string name, string evt, string cssClass, string title, string html ) =>
         context.WriteHtmlText("<button type=\"submit\" id=\"" + name + "\" name=\"_EventName\" value=\"" + Encode(evt) + "\" class=\"" + cssClass + "\" title=\"" + Encode(title) + "\">" + html + "</button>");

      public static void gx_hidden_field( IGxContext context, string name, string value ) => context.HiddenValues[name] = value;
      public static void ClassAttribute( IGxContext context, string cssClass ) => context.WriteHtmlText(" class=\"" + cssClass + "\"");

      /// <summary>
      /// Only the id and class are written; the GeneXus runtime also writes border, alignment,
      /// padding, spacing, style and visibility from these arguments.
      /// </summary>
      public static void gx_table_start( IGxContext context, string name, string id, string tags, string cssClass, int border, string align, string valign, int cellpadding, int cellspacing, string style, string rules, string extra, int visible ) =>
         context.WriteHtmlText("<table id=\"" + name + "\" class=\"" + cssClass + "\">");

      public static void gx_div_start( IGxContext context, string name, int visible, string cssClass ) =>
         context.WriteHtmlText("<div id=\"" + name + "\" class=\"" + cssClass + "\"" + (visible == 0 ? " style=\"display:none\"" : "") + ">");

      public static void gx_div_end( IGxContext context ) => context.WriteHtmlText("</div>");

      /* Format 0 writes the caption as text, any other format as HTML. */
      public static void gx_label_ctrl( IGxContext context, string name, string caption, string link, string target, string jsonclick, string eventJs, string tags, string cssClass, int format, string style, int visible, int enabled, int hasEvent, string help )
      {
         if ( visible == 0 ) return;
         string html = format == 0 ? Encode(caption) : caption, evt = ServerEvent(eventJs);
         if ( evt.Length > 0 ) EventButton(context, name, evt, cssClass, "", html);
         else context.WriteHtmlText("<span id=\"" + name + "\" class=\"" + cssClass + "\">" + html + "</span>");
      }

      /// <summary>
      /// Visible, enabled and the client click are ignored, so the button is always shown and
      /// active; the GeneXus runtime hides or disables it as these arguments say.
      /// </summary>
      public static void gx_button_ctrl( IGxContext context, string name, string clientClick, string caption, string jsonclick, int format, string tooltip, string link, string style, string cssClass, int visible, int enabled, string type, string eventJs, string tags, string extra, string buttonType, string help ) =>
         EventButton(context, name, ServerEvent(eventJs), cssClass, tooltip, Encode(caption));

      public static void gx_single_line_edit( IGxContext context, string name, string value, int visible, int enabled, string placeholder )
      {
         string type = visible == 0 ? "hidden" : "text";
         context.WriteHtmlText("<input type=\"" + type + "\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + Encode(value) + "\" placeholder=\"" + Encode(placeholder) + "\"" + (enabled == 0 ? " readonly" : "") + "/>");
      }

      /// <summary>
      /// Every message gets the warning class; the GeneXus runtime picks the class by the message's
      /// type, error or warning.
      /// </summary>
      public static void gx_msg_list( IGxContext context )
      {
         for ( int i = 1; i <= context.GX_msglist.ItemCount; i++ )
            context.WriteHtmlText("<div class=\"gx-warning-message\">" + Encode(context.GX_msglist.getItemText(i)) + "</div>");
      }

      public static bool gx_redirect( IGxContext context ) => context.WillRedirect();
   }
}

namespace GeneXus.Http.Server
{
   public class GxHttpRequest
   {
      readonly IGxContext context;
      public GxHttpRequest( IGxContext context ) => this.context = context;
      public string Method => context.GetRequestMethod();
   }
}

namespace GeneXus.WebControls
{
   public class GXCombobox
   {
      public string Name = "", CurrentValue = "";
   }

   public class GXWebColumn { }

   public class GXWebRow
   {
      internal readonly List<object[]> Columns = new List<object[]>();

      /* props: internal name, posted value, the cell's HTML, and the server event of a click on it. */
      public void AddColumnProperties( string type, int visible, bool ajax, object[] props ) =>
         Columns.Add(new object[] {visible, props[0], props[1], props[2], props.Length > 3 ? props[3] : ""});
   }

   public class GXWebGrid
   {
      readonly List<GXWebRow> rows = new List<GXWebRow>();
      public int PageSize { get; set; }
      public GXWebGrid( IGxContext context ) { }
      public void AddObjectProperty( string name, object value ) { }
      public void ClearRows( ) => rows.Clear();
      public void AddRow( GXWebRow row ) => rows.Add(row);

      /* Writes the rows: a choice of the row (GRID_ROW), the posted values, then the visible cells. */
      public void Render( IGxContext context, string gridName )
      {
         for ( int r = 0; r < rows.Count; r++ )
         {
            string id = (r + 1).ToString("0000");
            context.WriteHtmlText("<tr><td><input type=\"radio\" name=\"" + gridName + "_ROW\" value=\"" + id + "\"/>");
            foreach ( object[] c in rows[r].Columns )
               context.WriteHtmlText("<input type=\"hidden\" name=\"" + c[1] + "\" value=\"" + WebUtility.HtmlEncode(Convert.ToString(c[2])) + "\"/>");
            context.WriteHtmlText("</td>");
            foreach ( object[] c in rows[r].Columns.Where(c => (int)c[0] != 0) )
            {
               string evt = (string)c[4];
               context.WriteHtmlText("<td>" + (evt.Length > 0 ? "<button type=\"submit\" name=\"_EventName\" value=\"" + evt + "\">" + c[3] + "</button>" : c[3]) + "</td>");
            }
            context.WriteHtmlTextNl("</tr>");
         }
      }
   }

   /* The "chosen" control: a <select multiple> of its Data that keeps <NAME>_Attribute filled with the JSON of the
      chosen items ({"Chosenresult":[{"Value":"<Id>"}]}); stand-in for ChosenRender.js. */
   public class GXUserControl
   {
      readonly Dictionary<string, object> properties = new Dictionary<string, object>();
      public void SetProperty( string name, object value ) => properties[name] = value;

      public void Render( IGxContext context, string type, string name, string container )
      {
         context.WriteHtmlText("<select multiple id=\"" + name + "\" title=\"" + WebUtility.HtmlEncode(Convert.ToString(properties.GetValueOrDefault("Tooltiptext"))) + "\">");
         foreach ( GxUserType item in (IEnumerable<GxUserType>)properties["Data"] )
         {
            System.Text.Json.Nodes.JsonNode n = item.ToJSonNode();
            context.WriteHtmlText("<option value=\"" + n["Id"] + "\">" + WebUtility.HtmlEncode((string)n["Value"]) + "</option>");
         }
         context.WriteHtmlTextNl("</select>");
         context.WriteHtmlTextNl("<script>(function(){var s=document.getElementById('" + name + "');function h(){return document.getElementsByName('" + name + "_Attribute')[0];}" +
            "document.addEventListener('DOMContentLoaded',function(){var v=h().value;if(v)JSON.parse(v).Chosenresult.forEach(function(r){for(var o of s.options)if(o.value==r.Value)o.selected=true;});});" +
            "s.onchange=function(){h().value=JSON.stringify({Chosenresult:Array.from(s.selectedOptions).map(function(o){return{Value:o.value};})});};})();</script>");
      }
   }
}
