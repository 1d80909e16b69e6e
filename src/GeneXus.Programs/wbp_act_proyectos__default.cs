/*
 * Builds the SQL Server statements behind the project grid: a paged SELECT (cursor 0, H001N2) and
 * a COUNT(*) (cursor 1, H001N3). Both share the FROM and WHERE text written by conditional_where,
 * so the total matches the filtered rows. Each builder returns the statement text plus a short
 * array in which a 1 marks a parameter slot the text leaves out. getResults then copies fetched
 * columns into the caller's buffers by position.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class wbp_act_proyectos__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Appends FROM and WHERE to scmdbuf. The fixed conditions always apply, and each optional
      /// filter either adds its condition or sets to 1 the GXv_int1 slots of the parameters it
      /// would have used; slot 0 is never flagged.
      /// </summary>
      protected void conditional_where( IGxContext context ,
                                        GxSimpleCollection<string> AV30ProyResponsable ,
                                        GxSimpleCollection<string> AV27ProyEstado ,
                                        GxSimpleCollection<string> AV31ProyTipo ,
                                        GxSimpleCollection<short> AV29ProyPrioridad ,
                                        GxSimpleCollection<string> AV20CProyId ,
                                        GxSimpleCollection<string> AV32ProyTipoAreaGraf ,
                                        string AV28ProyNom ,
                                        DateTime AV5desde_ProyFchSol ,
                                        DateTime AV23hasta_ProyFchSol ,
                                        DateTime AV42desde_ProyFchFin ,
                                        DateTime AV43hasta_ProyFchFin ,
                                        int AV33RProyUsu_Count ,
                                        ref string scmdbuf ,
                                        short[] GXv_int1 )
      {
         String sWhereString = "" ;
         // The LEFT JOINs keep projects that lack a client, a requesting area or a matching ORGC
         // user; NOLOCK reads those tables without taking shared locks.
         scmdbuf = scmdbuf + " FROM ((([ACMPROY10] T1 WITH (NOLOCK) LEFT JOIN [ACMCLIE] T2 WITH (NOLOCK) ON T2.[ClieId] = T1.[ProyClieId]) LEFT JOIN [ACMARESOL] T3 WITH (NOLOCK) ON T3.[AreSolId] = T1.[ProyAreSolId]) LEFT JOIN [ORGC] T4 WITH (NOLOCK) ON T4.[OrgCUseCod] = T1.[ProyResponsable])";
         // Two conditions apply on every call: a request date on or after AV47F_ProyFchSol, and a
         // ProyEstReg other than 'E'.
         AddWhere(ref sWhereString, "(T1.[ProyFchSol] >= @AV47F_ProyFchSol)");
         AddWhere(ref sWhereString, "(T1.[ProyEstReg] <> 'E')");
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28ProyNom)) )
         {
            // The search value is bound six times, once per column, as lV28ProyNom to
            // lV28ProyNom5. The pattern places % only before the parameter, so any trailing
            // wildcard must be part of the bound value.
            AddWhere(ref sWhereString, "((T1.[ProyNom] like '%' + @lV28ProyNom) or (T1.[ProyDes] like '%' + @lV28ProyNom1) or (T2.[ClieNom] like '%' + @lV28ProyNom2) or (T3.[AreSolNom] like '%' + @lV28ProyNom3) or (T1.[ProySolPor] like '%' + @lV28ProyNom4) or (T1.[ProyId] like '%' + @lV28ProyNom5))");
         }
         else
         {
            // With blank search text, slots 1 to 6 are flagged, so none of the six search
            // parameters is bound.
            GXv_int1[1] = 1;
            GXv_int1[2] = 1;
            GXv_int1[3] = 1;
            GXv_int1[4] = 1;
            GXv_int1[5] = 1;
            GXv_int1[6] = 1;
         }
         // A DateTime.MinValue bound leaves its condition out and flags its slot.
         if ( ! (DateTime.MinValue==AV5desde_ProyFchSol) )
         {
            AddWhere(ref sWhereString, "(T1.[ProyFchSol] >= @AV5desde_ProyFchSol)");
         }
         else
         {
            GXv_int1[7] = 1;
         }
         if ( ! (DateTime.MinValue==AV23hasta_ProyFchSol) )
         {
            AddWhere(ref sWhereString, "(T1.[ProyFchSol] <= @AV23hasta_ProyFchSol)");
         }
         else
         {
            GXv_int1[8] = 1;
         }
         if ( ! (DateTime.MinValue==AV42desde_ProyFchFin) )
         {
            // The end date is ProyFchRep when set and ProyFchFin otherwise: a project with no
            // ProyFchRep passes on ProyFchFin, and one with ProyFchRep is judged by that date
            // alone. The bound appears twice, so it uses slots 9 and 10.
            AddWhere(ref sWhereString, "((T1.[ProyFchRep] IS NULL and T1.[ProyFchFin] >= @AV42desde_ProyFchFin) or (T1.[ProyFchRep] >= @AV42desde_ProyFchFin1))");
         }
         else
         {
            GXv_int1[9] = 1;
            GXv_int1[10] = 1;
         }
         if ( ! (DateTime.MinValue==AV43hasta_ProyFchFin) )
         {
            // Same rule for the upper bound, using slots 11 and 12.
            AddWhere(ref sWhereString, "((T1.[ProyFchRep] IS NULL and T1.[ProyFchFin] <= @AV43hasta_ProyFchFin) or (T1.[ProyFchRep] <= @AV43hasta_ProyFchFin1))");
         }
         else
         {
            GXv_int1[11] = 1;
            GXv_int1[12] = 1;
         }
         // IN lists are written into the text by GxDbmsUtils.ValueList rather than bound, so they
         // take no parameter slot; an empty collection adds no condition.
         if ( AV30ProyResponsable.Count > 0 )
         {
            AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV30ProyResponsable, "T1.[ProyResponsable] IN (", ")")+")");
         }
         if ( AV27ProyEstado.Count > 0 )
         {
            AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV27ProyEstado, "T1.[ProyEstado] IN (", ")")+")");
         }
         if ( AV31ProyTipo.Count > 0 )
         {
            AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV31ProyTipo, "T1.[ProyTipo] IN (", ")")+")");
         }
         if ( AV29ProyPrioridad.Count > 0 )
         {
            AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV29ProyPrioridad, "T1.[ProyPrioridad] IN (", ")")+")");
         }
         // The project-id list is gated by AV33RProyUsu_Count, not by the size of AV20CProyId
         // itself.
         if ( AV33RProyUsu_Count > 0 )
         {
            AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV20CProyId, "T1.[ProyId] IN (", ")")+")");
         }
         if ( AV32ProyTipoAreaGraf.Count > 0 )
         {
            AddWhere(ref sWhereString, "("+new GxDbmsUtils( new GxSqlServer()).ValueList(AV32ProyTipoAreaGraf, "T1.[ProyTipoAreaGraf] IN (", ")")+")");
         }
         // The conditions gathered through AddWhere follow the FROM clause.
         scmdbuf = scmdbuf + sWhereString;
      }

      protected Object[] conditional_H001N2( IGxContext context ,
                                             Object[] dynConstraints )
      {
         // Sixteen slots: conditional_where may flag 1 to 12 and slot 15 is flagged below, while
         // slots 0, 13 and 14 stay 0.
         short[] GXv_int1 = new short[16];
         String scmdbuf = "SELECT T1.[ProyClieId], T1.[ProyAreSolId], T1.[ProyResponsable], T1.[ProyDes], T1.[ProyPerTot], T1.[ProyHorTot], T1.[ProyEstReg], T1.[ProyTipo], T1.[ProyPrioridad], T1.[ProyFchSol], T2.[ClieNom] AS ProyClie, T3.[AreSolNom] AS ProyAreSol, T1.[ProySolPor], T1.[ProyTipoAreaGraf], T1.[ProyNom], T1.[ProyAvance], T1.[ProyEstado], T1.[ProyFchRep], T1.[ProyFchFin], T4.[OrgCUseApePat] AS ProyOrgCUseApePat, T4.[OrgCUseNom] AS ProyOrgCUseNom, T4.[OrgCNomC] AS ProyOrgCUsuNomC, T1.[ProyId]" ;
         // dynConstraints is read by fixed position: the six collections at 1, 3, 5, 7, 9 and 11,
         // the search text at 12, the four dates at 16 to 19, and the project-id count at 21.
         conditional_where(context, (GxSimpleCollection<string>)dynConstraints[1], (GxSimpleCollection<string>)dynConstraints[3], (GxSimpleCollection<string>)dynConstraints[5], (GxSimpleCollection<short>)dynConstraints[7], (GxSimpleCollection<string>)dynConstraints[9], (GxSimpleCollection<string>)dynConstraints[11], (string)dynConstraints[12], (DateTime)dynConstraints[16], (DateTime)dynConstraints[17], (DateTime)dynConstraints[18], (DateTime)dynConstraints[19], (int)dynConstraints[21], ref scmdbuf, GXv_int1);
         // Newest request date first, with ProyId as the tie-break so rows keep a fixed order from
         // page to page; SQL Server also requires ORDER BY before OFFSET.
         scmdbuf = scmdbuf + " ORDER BY T1.[ProyFchSol] DESC, T1.[ProyId]";
         // FETCH NEXT takes a row count, not an end row: with @GXPagingFrom2 at 20 and
         // @GXPagingTo2 at 10, the page holds rows 21 to 30.
         scmdbuf = scmdbuf + " OFFSET @GXPagingFrom2 ROWS FETCH NEXT @GXPagingTo2 ROWS ONLY";
         GXv_int1[15] = 1;
         return new Object[]{scmdbuf, GXv_int1} ;
      }

      protected Object[] conditional_H001N3( IGxContext context ,
                                             Object[] dynConstraints )
      {
         // Thirteen slots, 0 to 12, because the count has no ORDER BY or paging parameters.
         short[] GXv_int1 = new short[13];
         String scmdbuf = "SELECT COUNT(*)" ;
         conditional_where(context, (GxSimpleCollection<string>)dynConstraints[1], (GxSimpleCollection<string>)dynConstraints[3], (GxSimpleCollection<string>)dynConstraints[5], (GxSimpleCollection<short>)dynConstraints[7], (GxSimpleCollection<string>)dynConstraints[9], (GxSimpleCollection<string>)dynConstraints[11], (string)dynConstraints[12], (DateTime)dynConstraints[16], (DateTime)dynConstraints[17], (DateTime)dynConstraints[18], (DateTime)dynConstraints[19], (int)dynConstraints[21], ref scmdbuf, GXv_int1);
         return new Object[]{scmdbuf, GXv_int1} ;
      }

      /// <summary>
      /// Only cursors 0 and 1 are built here; any other number goes to the base class.
      /// </summary>
      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_H001N2(context, dynConstraints );
               case 1 :
                     return conditional_H001N3(context, dynConstraints );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// The array order must match getDynamicStatement and getResults: position 0 is the grid page
      /// and position 1 is the count.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
      }

      private static CursorDef[] def;
      /// <summary>
      /// Built once, on first use, and shared by all instances through the static field.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
                new CursorDef("H001N2", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, new Object[] {}, 11, GxCacheFrequency.OFF, false, false)
               ,new CursorDef("H001N3", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, new Object[] {}, 1, GxCacheFrequency.OFF, false, false)
            };
         }
      }

      /// <summary>
      /// Copies the current result row into the caller's buffers by cursor number; the layout is
      /// agreed with the caller by position.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns follow the H001N2 SELECT list. Each value goes to an even buffer slot,
               // with its null flag in the next one; column 3, ProyResponsable, goes to buf[4]
               // with its flag in buf[5]. ProyId, column 23, goes to buf[44] with no flag, so
               // reordering the SELECT means changing this mapping.
               case 0 :
                  ((long[]) buf[0])[0] = rslt.getLong(1) ;
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((long[]) buf[2])[0] = rslt.getLong(2) ;
                  ((bool[]) buf[3])[0] = rslt.wasNull(2);
                  ((string[]) buf[4])[0] = rslt.getString(3, 20) ;
                  ((bool[]) buf[5])[0] = rslt.wasNull(3);
                  ((string[]) buf[6])[0] = rslt.getVarchar(4) ;
                  ((bool[]) buf[7])[0] = rslt.wasNull(4);
                  ((short[]) buf[8])[0] = rslt.getShort(5) ;
                  ((bool[]) buf[9])[0] = rslt.wasNull(5);
                  ((decimal[]) buf[10])[0] = rslt.getDecimal(6) ;
                  ((bool[]) buf[11])[0] = rslt.wasNull(6);
                  ((string[]) buf[12])[0] = rslt.getString(7, 1) ;
                  ((bool[]) buf[13])[0] = rslt.wasNull(7);
                  ((string[]) buf[14])[0] = rslt.getString(8, 1) ;
                  ((bool[]) buf[15])[0] = rslt.wasNull(8);
                  ((short[]) buf[16])[0] = rslt.getShort(9) ;
                  ((bool[]) buf[17])[0] = rslt.wasNull(9);
                  ((DateTime[]) buf[18])[0] = rslt.getGXDate(10) ;
                  ((bool[]) buf[19])[0] = rslt.wasNull(10);
                  ((string[]) buf[20])[0] = rslt.getVarchar(11) ;
                  ((bool[]) buf[21])[0] = rslt.wasNull(11);
                  ((string[]) buf[22])[0] = rslt.getVarchar(12) ;
                  ((bool[]) buf[23])[0] = rslt.wasNull(12);
                  ((string[]) buf[24])[0] = rslt.getVarchar(13) ;
                  ((bool[]) buf[25])[0] = rslt.wasNull(13);
                  ((string[]) buf[26])[0] = rslt.getString(14, 2) ;
                  ((bool[]) buf[27])[0] = rslt.wasNull(14);
                  ((string[]) buf[28])[0] = rslt.getVarchar(15) ;
                  ((bool[]) buf[29])[0] = rslt.wasNull(15);
                  ((short[]) buf[30])[0] = rslt.getShort(16) ;
                  ((bool[]) buf[31])[0] = rslt.wasNull(16);
                  ((string[]) buf[32])[0] = rslt.getString(17, 1) ;
                  ((bool[]) buf[33])[0] = rslt.wasNull(17);
                  ((DateTime[]) buf[34])[0] = rslt.getGXDate(18) ;
                  ((bool[]) buf[35])[0] = rslt.wasNull(18);
                  ((DateTime[]) buf[36])[0] = rslt.getGXDate(19) ;
                  ((bool[]) buf[37])[0] = rslt.wasNull(19);
                  ((string[]) buf[38])[0] = rslt.getVarchar(20) ;
                  ((bool[]) buf[39])[0] = rslt.wasNull(20);
                  ((string[]) buf[40])[0] = rslt.getVarchar(21) ;
                  ((bool[]) buf[41])[0] = rslt.wasNull(21);
                  ((string[]) buf[42])[0] = rslt.getVarchar(22) ;
                  ((bool[]) buf[43])[0] = rslt.wasNull(22);
                  ((string[]) buf[44])[0] = rslt.getString(23, 20) ;
                  return;
               // The count query returns one column, read into buf[0].
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1) ;
                  return;
         }
      }
   }
}
