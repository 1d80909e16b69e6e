// Stand-in for GeneXus.Utils of the GeneXus .NET runtime: strings, numbers, dates, collections and SDTs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string Concat( string a, string b, string sep ) => a + sep + b;
      public static string LTrim( string s ) => (s ?? "").TrimStart();
      public static string RTrim( string s ) => (s ?? "").TrimEnd();
      public static string Trim( string s ) => (s ?? "").Trim();
      public static int Len( string s ) => (s ?? "").Length;
      public static string Lower( string s ) => (s ?? "").ToLowerInvariant();
      public static string Upper( string s ) => (s ?? "").ToUpperInvariant();
      public static string Left( string s, int n ) => Substring(s, 1, n);
      public static string Right( string s, int n ) => (s ?? "").Substring(Math.Max(0, (s ?? "").Length - Math.Max(0, n)));
      public static string PadL( string s, int len, string ch ) => (s ?? "").PadLeft(len, ch[0]);
      public static string StringReplace( string s, string from, string to ) => (s ?? "").Replace(from, to);
      public static int StrCmp( string a, string b ) => Math.Sign(string.CompareOrdinal(RTrim(a), RTrim(b)));
      public static string Str( decimal value, int len, int dec ) => Math.Round(value, dec, MidpointRounding.AwayFromZero).ToString("F" + dec, CultureInfo.InvariantCulture).PadLeft(len);
      public static string LTrimStr( decimal value, int len, int dec ) => LTrim(Str(value, len, dec));
      public static string NToC( decimal value, int len, int dec, string decSep, string thousandSep ) => Str(value, len, dec).Replace(".", decSep);

      public static string Substring( string s, int start, int len )
      {
         s ??= "";
         int from = Math.Max(0, start - 1);
         if ( from >= s.Length || len <= 0 ) return "";
         return s.Substring(from, Math.Min(len, s.Length - from));
      }
   }

   public static class NumberUtil
   {
      static readonly Random random = new Random();
      public static decimal Val( string s, string decSep ) => decimal.TryParse((s ?? "").Trim().Replace(decSep, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? d : 0;
      public static long Int( long value ) => value;
      public static double Random( ) => random.NextDouble();
   }

   public static class GXUtil
   {
      /// <summary>
      /// Writes to standard error; the GeneXus runtime writes the exception to its log.
      /// </summary>
      public static void SaveToEventLog( string source, Exception e ) => Console.Error.WriteLine(source + ": " + e);
   }

   /* Dates are day/month/year whatever the format code; an empty date is DateTime.MinValue. */
   public class LocalUtil
   {
      public string DToC( DateTime d, int format, string sep ) => d == DateTime.MinValue ? "" : d.ToString("dd'" + sep + "'MM'" + sep + "'yyyy", CultureInfo.InvariantCulture);
      public string Format( DateTime d, string picture ) => DToC(d, 2, "/");
      /// <summary>
      /// Returns the string unchanged; the GeneXus runtime applies the picture, so that @!
      /// uppercases it.
      /// </summary>
      public string Format( string s, string picture ) => s;
      /// <summary>
      /// Only the count of characters after the point in the picture is used, so "ZZZ9.99" turns
      /// 12.5 into "12.50" with no padding; the GeneXus runtime applies the whole picture, padding
      /// and grouping digits as it says.
      /// </summary>
      public string Format( decimal d, string picture ) => d.ToString("0" + (picture.Contains('.') ? "." + new string('0', picture.Length - picture.IndexOf('.') - 1) : ""), CultureInfo.InvariantCulture);
      public int VCDate( string s, int format ) => string.IsNullOrWhiteSpace(s) || TryDate(s, out _) ? 1 : 0;
      public DateTime CToD( string s, int format ) => TryDate(s, out DateTime d) ? d : DateTime.MinValue;
      public decimal CToN( string s, string decSep, string thousandSep ) => NumberUtil.Val((s ?? "").Replace(thousandSep, ""), decSep);

      static bool TryDate( string s, out DateTime d ) => DateTime.TryParseExact((s ?? "").Trim(), new[] {"d/M/yyyy", "d/M/yy"}, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
   }

   /* A GeneXus collection: 1-based, as the generated code indexes it. */
   public interface IGxCollection
   {
      JsonNode ToJSonNode( );
      void FromJSonNode( JsonNode node );
   }

   public class GxSimpleCollection<T> : IGxCollection, IEnumerable<T>
   {
      protected List<T> items = new List<T>();
      public int Count => items.Count;
      public void Clear( ) => items.Clear();
      public T Item( int i ) => items[i - 1];
      public T GetNumeric( int i ) => items[i - 1];
      public int IndexOf( T item ) => items.IndexOf(item) + 1;
      public IEnumerator<T> GetEnumerator( ) => items.GetEnumerator();
      IEnumerator IEnumerable.GetEnumerator( ) => items.GetEnumerator();

      public void Add( object item, int index )
      {
         T value = item is T t ? t : (T)Convert.ChangeType(item, typeof(T), CultureInfo.InvariantCulture);
         if ( index <= 0 || index > items.Count ) items.Add(value); else items.Insert(index - 1, value);
      }

      public virtual JsonNode ToJSonNode( ) => new JsonArray(items.Select(i => JsonValue.Create(i)).ToArray<JsonNode>());
      public string ToJSonString( bool includeState = false ) => ToJSonNode().ToJsonString();
      public virtual void FromJSonNode( JsonNode node )
      {
         items.Clear();
         foreach ( JsonNode n in node as JsonArray ?? new JsonArray() ) items.Add(GxUserType.ConvertValue<T>(n));
      }
      public bool FromJSonString( string json, object messages = null )
      {
         FromJSonNode(string.IsNullOrWhiteSpace(json) ? new JsonArray() : JsonNode.Parse(json));
         return true;
      }
   }

   public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType
   {
      readonly IGxContext context;
      public GXBaseCollection( IGxContext context, string type, string nameSpace ) => this.context = context;

      public override JsonNode ToJSonNode( ) => new JsonArray(items.Select(i => i.ToJSonNode()).ToArray<JsonNode>());
      public override void FromJSonNode( JsonNode node )
      {
         items.Clear();
         foreach ( JsonNode n in node as JsonArray ?? new JsonArray() )
         {
            T item = (T)Activator.CreateInstance(typeof(T), context);
            item.FromJSonNode(n);
            items.Add(item);
         }
      }

      /* Sorts by the named properties ("Fila,Columna"), ascending and stable. */
      public void Sort( string properties )
      {
         // A property name in brackets, which the GeneXus runtime sorts descending, is not
         // recognised here and is looked up with its brackets.
         IOrderedEnumerable<T> sorted = null;
         foreach ( string name in properties.Split(',') )
         {
            Func<T, object> key = i => GxUserType.Property(typeof(T), name.Trim()).GetValue(i);
            sorted = sorted == null ? items.OrderBy(key) : sorted.ThenBy(key);
         }
         items = sorted.ToList();
      }
   }

   /* An SDT: its JSON names are those of its gxTpr_ properties, read case-insensitively. */
   public abstract class GxUserType
   {
      protected IGxContext context;

      internal static PropertyInfo Property( Type type, string name ) => type.GetProperty("gxTpr_" + name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
      static IEnumerable<PropertyInfo> Properties( Type type ) => type.GetProperties().Where(p => p.Name.StartsWith("gxTpr_"));

      internal static T ConvertValue<T>( JsonNode n ) => (T)ConvertValue(n, typeof(T));
      static object ConvertValue( JsonNode n, Type type )
      {
         if ( n == null ) return type == typeof(string) ? "" : Activator.CreateInstance(type);
         string s = n.GetValueKind() == System.Text.Json.JsonValueKind.String ? n.GetValue<string>() : n.ToJsonString();
         if ( type == typeof(bool) ) return s == "true" || s == "1";
         if ( type == typeof(DateTime) ) return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : DateTime.MinValue;
         if ( type == typeof(string) ) return s;
         return Convert.ChangeType(NumberUtil.Val(s, "."), type, CultureInfo.InvariantCulture);
      }

      public JsonNode ToJSonNode( )
      {
         JsonObject obj = new JsonObject();
         foreach ( PropertyInfo p in Properties(GetType()) )
         {
            object v = p.GetValue(this);
            obj[p.Name.Substring(6)] = v is GxUserType u ? u.ToJSonNode() : v is IGxCollection c ? c.ToJSonNode() : JsonValue.Create(v);
         }
         return obj;
      }

      public void FromJSonNode( JsonNode node )
      {
         foreach ( KeyValuePair<string, JsonNode> kv in node as JsonObject ?? new JsonObject() )
         {
            PropertyInfo p = Property(GetType(), kv.Key);
            if ( p == null ) continue;
            object current = p.GetValue(this);
            if ( current is IGxCollection c ) c.FromJSonNode(kv.Value);
            else p.SetValue(this, ConvertValue(kv.Value, p.PropertyType));
         }
      }

      public string ToJSonString( bool includeState = false ) => ToJSonNode().ToJsonString();
      public bool FromJSonString( string json, object messages = null )
      {
         // Always returns true, and malformed JSON makes JsonNode.Parse throw; the GeneXus runtime
         // reports such input by returning false.
         if ( !string.IsNullOrWhiteSpace(json) ) FromJSonNode(JsonNode.Parse(json));
         return true;
      }
   }
}
