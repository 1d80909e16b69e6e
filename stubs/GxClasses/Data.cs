// Stand-in for the data layer of the GeneXus .NET runtime (GeneXus.Data.NTier): the cursors' own T-SQL runs on
// SQLite (Microsoft.Data.Sqlite) after the translation in ToSqlite. Both data stores use the file that GX_DB names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GeneXus.Application;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data.NTier
{
   public interface IGxDataStore { }
   public class GxDataStore : IGxDataStore { }

   public static class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context ) { }
   }

   public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 1 }
   public enum GxCacheFrequency { OFF }
   public enum GXType { NChar }

   public class ParDef
   {
      /// <summary>
      /// ParDef ignores every argument in this stub, unlike the GeneXus runtime, which uses the
      /// name, type and length to bind parameters. Here values are bound by the order in which
      /// distinct @ names first appear in the SQL.
      /// </summary>
      public ParDef( string name, GXType type, int length, int decimals ) { }
   }

   public class CursorDef
   {
      public readonly string Name, Sql;
      /// <summary>
      /// The options, such as the GxErrorMask, are dropped in this stub, while the GeneXus runtime
      /// applies them to the cursor.
      /// </summary>
      public CursorDef( string name, string sql, params object[] options ) { Name = name; Sql = sql; }
   }

   public interface ICursor { CursorDef Def { get; } }
   public abstract class Cursor : ICursor
   {
      public CursorDef Def { get; }
      protected Cursor( CursorDef def ) => Def = def;
   }
   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base(def) { }
      public ForEachCursor( string name, string sql, params object[] options ) : base(new CursorDef(name, sql)) { }
   }
   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def) { }
   }

   public interface IFieldGetter
   {
      bool wasNull( int i );
      string getString( int i, int length );
      string getVarchar( int i );
      short getShort( int i );
      long getLong( int i );
      decimal getDecimal( int i );
      DateTime getGXDate( int i );
      DateTime getGXDateTime( int i );
   }

   public interface IFieldSetter
   {
      void SetParameter( int i, object value );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, object[] buf );
      void setParameters( int cursor, IFieldSetter stmt, object[] parms );
      object[] getDynamicStatement( int cursor, IGxContext context, object[] dynConstraints );
   }

   public class DataStoreHelperBase
   {
      public virtual object[] getDynamicStatement( int cursor, IGxContext context, object[] dynConstraints ) => null;
      public virtual void getResults( int cursor, IFieldGetter rslt, object[] buf ) { }
      public virtual void setParameters( int cursor, IFieldSetter stmt, object[] parms ) { }

      protected void AddWhere( ref string whereString, string condition )
      {
         whereString += (whereString.Length == 0 ? " WHERE " : " and ") + condition;
      }
   }

   public class GxSqlServer { }

   public class GxDbmsUtils
   {
      public GxDbmsUtils( GxSqlServer dbms ) { }
      public string ValueList( IEnumerable values, string prefix, string postfix ) =>
         prefix + string.Join(", ", values.Cast<object>().Select(v => v is string s ? "'" + s.Replace("'", "''") + "'" : Convert.ToString(v, CultureInfo.InvariantCulture))) + postfix;
   }

   public interface IDataStoreProvider
   {
      void dynParam( int cursor, object[] parms );
      void execute( int cursor, object[] parms = null );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      static readonly object creating = new object();
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly ICursor[] cursors;
      readonly object[][] buffers;
      readonly Dictionary<int, object[]> dynConstraints = new Dictionary<int, object[]>();
      readonly Dictionary<int, List<object[]>> rows = new Dictionary<int, List<object[]>>();
      readonly Dictionary<int, int> positions = new Dictionary<int, int>();

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
      }

      public void dynParam( int cursor, object[] parms ) => dynConstraints[cursor] = (object[])parms[0];

      /// <summary>
      /// Each call opens a new SQLite connection, runs the statement and disposes the connection
      /// when the method ends, so no transaction spans calls. The GeneXus runtime instead keeps the
      /// data store's connection open and commits when CommitDataStores is called.
      /// </summary>
      public void execute( int cursor, object[] parms = null )
      {
         parms ??= new object[0];
         string sql = cursors[cursor].Def.Sql;
         short[] skipped = null;
         if ( dynConstraints.TryGetValue(cursor, out object[] constraints) )
         {
            object[] dyn = helper.getDynamicStatement(cursor, context, constraints);
            sql = (string)dyn[0];
            skipped = (short[])dyn[1];
         }
         ParameterRecorder recorder = new ParameterRecorder();
         helper.setParameters(cursor, recorder, parms);
         List<object> values = recorder.Values.Count > 0 ? recorder.Values : parms.Where((p, i) => skipped == null || i >= skipped.Length || skipped[i] == 0).ToList();
         using SqliteConnection connection = Open();
         using SqliteCommand command = connection.CreateCommand();
         command.CommandText = ToSqlite(sql);
         List<string> names = Regex.Matches(sql, @"@\w+").Select(m => m.Value).Distinct().ToList();
         for ( int i = 0; i < names.Count; i++ ) command.Parameters.AddWithValue(names[i], ToDb(values[i]));
         List<object[]> result = new List<object[]>();
         if ( cursors[cursor] is UpdateCursor )
            command.ExecuteNonQuery();
         else
         {
            using SqliteDataReader reader = command.ExecuteReader();
            while ( reader.Read() )
            {
               object[] row = new object[reader.FieldCount];
               reader.GetValues(row);
               result.Add(row);
            }
         }
         rows[cursor] = result;
         positions[cursor] = -1;
         readNext(cursor);
      }

      public void readNext( int cursor )
      {
         int position = ++positions[cursor];
         if ( position < rows[cursor].Count ) helper.getResults(cursor, new FieldGetter(rows[cursor][position]), buffers[cursor]);
      }

      public int getStatus( int cursor ) => positions[cursor] < rows[cursor].Count ? 0 : 101;
      public void close( int cursor ) => rows[cursor] = new List<object[]>();

      static object ToDb( object value ) => value switch
      {
         DateTime d when d == DateTime.MinValue => DBNull.Value,
         DateTime d => d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
         null => DBNull.Value,
         _ => value
      };

      static SqliteConnection Open( )
      {
         string file = Environment.GetEnvironmentVariable("GX_DB") ?? "Intranetu8.db";
         lock ( creating )
         {
            bool created = !File.Exists(file);
            SqliteConnection connection = new SqliteConnection("Data Source=" + file);
            connection.Open();
            if ( created )
            {
               using SqliteCommand schema = connection.CreateCommand();
               schema.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "db", "schema.sql"));
               schema.ExecuteNonQuery();
            }
            return connection;
         }
      }

      /* The one translation of T-SQL idioms to SQLite. */
      public static string ToSqlite( string sql )
      {
         sql = Regex.Replace(sql, @"\s*WITH\s*\(\s*NOLOCK\s*\)", "", RegexOptions.IgnoreCase);
         sql = Regex.Replace(sql, @"\s*OPTION\s*\((?>[^()]+|\((?<d>)|\)(?<-d>))*\)", "", RegexOptions.IgnoreCase);
         sql = Regex.Replace(sql, @"OFFSET\s+(@\w+)\s+ROWS\s+FETCH\s+NEXT\s+(@\w+)\s+ROWS\s+ONLY", "LIMIT $2 OFFSET $1", RegexOptions.IgnoreCase);
         sql = Regex.Replace(sql, @"(?<='[^']*')\s*\+\s*|\s*\+\s*(?=')", " || ");
         Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
         if ( top.Success ) sql = "SELECT " + sql.Substring(top.Length).TrimEnd() + " LIMIT " + top.Groups[1].Value;
         return sql;
      }

      class ParameterRecorder : IFieldSetter
      {
         public readonly List<object> Values = new List<object>();
         public void SetParameter( int i, object value ) => Values.Add(value);
      }

      class FieldGetter : IFieldGetter
      {
         readonly object[] row;
         public FieldGetter( object[] row ) => this.row = row;
         object Value( int i ) => row[i - 1] is DBNull ? null : row[i - 1];
         public bool wasNull( int i ) => Value(i) == null;
         public string getString( int i, int length ) => Convert.ToString(Value(i), CultureInfo.InvariantCulture) ?? "";
         public string getVarchar( int i ) => getString(i, 0);
         public short getShort( int i ) => Convert.ToInt16(Value(i) ?? 0, CultureInfo.InvariantCulture);
         public long getLong( int i ) => Convert.ToInt64(Value(i) ?? 0, CultureInfo.InvariantCulture);
         public decimal getDecimal( int i ) => Convert.ToDecimal(Value(i) ?? 0, CultureInfo.InvariantCulture);
         public DateTime getGXDate( int i ) => getGXDateTime(i);
         public DateTime getGXDateTime( int i ) => Value(i) == null ? DateTime.MinValue : DateTime.Parse(getString(i, 0), CultureInfo.InvariantCulture);
      }
   }
}
