/*
 * Builds SELECT statements for report screens and loads each result into a named DataTable through
 * OpenTable, returning OpenTable's bool to the caller. Many methods concatenate a caller-supplied
 * Filter fragment into the SQL text. The methods keyed on a single scn also splice in that value
 * after EscapeSql doubles its single quotes. Where the SQL names the gateway database through a
 * placeholder token, that token is replaced with the GatewaySqlDatabase setting before the query
 * runs. Results go into the public dsUser DataSet, except the two rest-time tables, which go into
 * dscommon, and several methods add a placeholder row when their table comes back empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SolvoRio.MSSqlConnect;
using System.Configuration;
using System.Windows.Forms;

namespace SolvoRio.SyriTia.Report
{
    /// <summary>
    /// Each Open and Load method calls OpenTable with a table name, the SQL text and a DataSet
    /// passed by ref. UpdateTable reports failures through SetErrorMsg; both OpenTable and
    /// SetErrorMsg come through SqlBaseLib.
    /// </summary>
    public class ReportSql : SqlBaseLib
    {
        public SqlDataReader dr;
        private SqlCommand cmdDelete = new SqlCommand();
        private SqlCommand cmdUpdate = new SqlCommand();
        private SqlCommand cmdInsert = new SqlCommand();
        /// <summary>
        /// Data adapter that UpdateTable passes dsUser to. SqlDataAdapter.Update needs a matching
        /// InsertCommand, UpdateCommand or DeleteCommand for each kind of changed row, so those
        /// must be set on this adapter before UpdateTable is called.
        /// </summary>
        private SqlDataAdapter ad = new SqlDataAdapter();
        private SqlDataAdapter adVH = new SqlDataAdapter();
        /// <summary>
        /// Result set named LocationCY that nearly every method fills, each under its own fixed
        /// table name such as ImportByLand or crane1op; report code reads results back by that key.
        /// OpenInByLand and OpenImportByLand both write under ImportByLand, and the two matching
        /// Sum methods both write under ImportByLandSum.
        /// </summary>
        public DataSet dsUser = new DataSet("LocationCY");
        /// <summary>
        /// Used here only by OpenwicdishdrRestTimeByCranes, for its workshift and resttime_all
        /// tables, so those two tables stay apart from dsUser.
        /// </summary>
        public DataSet dscommon = new DataSet();
        /// <summary>
        /// Read from the GatewaySqlDatabase app setting when the instance is created, and
        /// substituted for the KPCEGATEWAY, KPCEGATEWAY? or kpcegateway? token in the SQL. If the
        /// setting is absent the value is null, and String.Replace with a null replacement deletes
        /// the token, which leaves the table reference without that database prefix.
        /// </summary>
        string egatewaydb = ConfigurationManager.AppSettings["GatewaySqlDatabase"];
        string refdb = ConfigurationManager.AppSettings["RefSqlDatabase"];
        public ReportSql()
        {
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a T-SQL string literal: AB'12
        /// becomes AB''12 and is embedded as 'AB''12'. A null value comes back as null, and
        /// concatenating null into the query text adds nothing, which gives the empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Summarises containers in contCurrentCY by direction, status and mode code, with box and
        /// TEU totals. The inner UNION ALL tags rows whose mode is ILY, ILL, IM or LI as IMPORT and
        /// rows whose mode is EL as EXPORT, and it renames the original mode column to type. Rows
        /// with any other mode are not selected at all.
        /// </summary>
        public bool OpenYardSummProfile(string Filter) // Opening page (Land Execution Summary 4.3.1)
        {
            // Each CASE has no ELSE, so a size_NN column is 1 for its own size and NULL otherwise,
            // and COUNT skips NULLs; a row of another size still reaches its group but adds to no
            // count. TEUs weigh 20-ft boxes as 1 and 40- and 45-ft boxes as 2: 3 twenty, 2 forty
            // and 1 forty-five give box 6 and teus 3 + 4 + 2 = 9. ORDER BY mode is alphabetical,
            // so EXPORT groups come before IMPORT groups.
            string Query = "SELECT status, mode, type, COUNT(size_20) as size_20, COUNT(size_40) as size_40, COUNT(size_45) as size_45, COUNT(size_20) + COUNT(size_40) + COUNT(size_45) AS box, " +
                "COUNT(size_20) * 1 + COUNT(size_40) * 2 + COUNT(size_45) * 2 AS teus From (SELECT ordno = 1,'IMPORT' as mode , status as status, mode as type , " +
                "[size_20] = CASE WHEN [size] = '20' THEN 1 END, [size_40] = CASE WHEN [size] = '40' THEN 1 END, " +
                "[size_45] = CASE WHEN [size] = '45' THEN 1 END From contCurrentCY where mode = 'ILY' or mode = 'ILL' or mode = 'IM' or mode = 'LI' " + //Import 
                " UNION ALL " +
                "SELECT ordno = 2,'EXPORT' as mode , status as status, mode as type , " +
                "[size_20] = CASE WHEN [size] = '20' THEN 1 END, [size_40] = CASE WHEN [size] = '40' THEN 1 END, " +
                "[size_45] = CASE WHEN [size] = '45' THEN 1 END From contCurrentCY where mode = 'EL' )test " + //Export
                "GROUP BY mode, status, type ORDER BY mode, status, type ";
            // The rows land in dsUser under yardProfileSum, and OpenTable's bool is returned as it
            // is.
            bool bResult = this.OpenTable("yardProfileSum", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Lists stored containers with the day count between DateIn and DateOut, longest stays
        /// first. Storage is outer-joined to gatepass by cycleno and to the gateway master_scn by
        /// scn, so missing gate or vessel data shows as empty text or zero tonnage rather than
        /// dropping the row. Only an empty Filter is left alone; any other value, for example
        /// Location='A1', becomes ' and Location='A1'' after NoOfDays &gt; 0, and it may use any
        /// alias of the derived table.
        /// </summary>
        public bool OpenLengthOfStay(string Filter) // Opening page (Length of Stay 4.5.1)
        {
            //Query string wordt doorgegeven vanistab Class (module name), subject to changed
            Filter = ((Filter == "") ? Filter : (" and " + Filter));
            // DATEDIFF with [day] counts midnight boundaries crossed, not elapsed hours: in at
            // 23:00 and out at 01:00 the next day gives 1, while in at 01:00 and out at 23:00 the
            // same day gives 0. A NULL DateOut makes DATEDIFF NULL, ISNULL turns that into 0, and
            // such rows fail NoOfDays > 0. DISTINCT applies to the whole select list, not just
            // ContNo, so only rows that are identical in every column collapse, and ContNo appears
            // twice in the output.
            string Query = " select distinct(ContNo),* from " +
                " (SELECT ISNULL(DATEDIFF([day], Storage.DateIn, Storage.DateOut), 0) AS NoOfDays, isnull(gatepass.location, '') AS Location, " +
                " isnull(Storage.containerno, '') AS ContNo, Storage.contStatus + ' / ' + LTRIM(RTRIM(STR(Storage.[size]))) + ' / ' + Storage.contType AS Details, " +
                " LTRIM(RTRIM(STR(Storage.height))) + ' / ' + LTRIM(RTRIM(STR(Storage.width))) AS HW, Storage.Operator AS BoxOperator, " +
                " Storage.contAgent AS ContAgent, isnull(gatepass.tonnage, 0) AS MTon, " +
                "'' AS Transhipment, '' AS Restow, Storage.DateIn AS DateIn, " +
                " Storage.DateOut AS DateOut, ltrim(rtrim(ISNULL(KPCEGATEWAY.dbo.master_scn.vsl_name, ''))) + ' / ' + ltrim(rtrim(ISNULL(KPCEGATEWAY.dbo.master_scn.voy_no, ''))) AS InShipVoy, '' AS OutShipDest " +
                ", Storage.operator " +
                " FROM Storage " +
                " LEFT OUTER JOIN " +
                " gatepass ON Storage.cycleno = gatepass.cycleno " +
                " LEFT OUTER JOIN " +
                " KPCEGATEWAY.dbo.master_scn ON Storage.scn = KPCEGATEWAY.dbo.master_scn.scn_no " +
                " )  Storage " +
                " WHERE (NoOfDays > 0) " + Filter + " ORDER BY NoOfDays DESC";
            // This query spells the token as plain upper-case KPCEGATEWAY with no question mark,
            // and String.Replace matches case and text exactly, so the SQL must keep that spelling
            // for the gateway name to be substituted.
            Query = Query.Replace("KPCEGATEWAY", egatewaydb);
            bool bResult = OpenTable("lenofstay", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Counts gate-pass boxes per box operator and container agent, with unit and TEU totals. A
        /// non-empty Filter is prefixed with ' Where ' and placed after the join to
        /// REF_TRADER_PROFILE, so it can test Checkinon or trader columns. Callers pass a bare
        /// condition, not one that begins with AND.
        /// </summary>
        public bool OpenInByLand(string Filter) // Opening page (Import By Land 4.1.1)
        {
            //Query string wordt doorgegeven vanistab Class (module name), subject to changed
            Filter = ((Filter == "") ? Filter : (" Where " + Filter));
            // The inner join on Contagent = trader_code drops gate passes whose agent has no
            // trader profile. Under default concatenation rules, Contagent + ' - ' + trader_name
            // is NULL when either part is NULL, and Isnull then shows ''. Unit counts 20, 40 and
            // 45 once each, and Teus doubles 40 and 45: 5 twenty and 2 forty give Unit 7 and Teus
            // 9. Sizes other than these three add nothing.
            string Query = "SELECT Isnull(Operator, '') AS Operator, Isnull(Contagent +' - '+trader_name, '') AS Contagent, Count([Size_20]) AS [Size_20], Count([Size_40]) AS [Size_40],  " +
                " Count([Size_45]) AS [Size_45], Count([Size_20])+Count([Size_40])+Count([Size_45]) AS [Unit], Count([Size_20])+Count([Size_40])*2+Count([Size_45])*2 AS [Teus] " +
                " FROM (SELECT Operator, Contagent,Checkinon, [Size_20]= case when [Size]='20' then 1 end, [Size_40] = case when [Size]='40' then 1 end, [Size_45] = case when [Size]='45' then 1 end " +
                " FROM Gatepass) Gatepass inner join kpcreftable.dbo.REF_TRADER_PROFILE on Contagent=trader_code " + Filter + " GROUP BY Operator, contAgent,trader_name ORDER BY Operator, contAgent,trader_name";
            bool bResult = OpenTable("ImportByLand", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Totals gate-pass boxes per container status by size. Filter gets the same ' Where '
        /// prefix, but there is no trader join here, so it can only name columns of the derived
        /// table: Contstatus, Contagent, Operator, Checkinon and the three size columns.
        /// </summary>
        public bool OpenInByLandSum(string Filter) // Opening page (Load by Contstatus 4.1.1)
        {
            //Query string wordt doorgegeven vanistab Class (module name), subject to changed
            Filter = ((Filter == "") ? Filter : (" Where " + Filter));
            // NULL statuses group together and display as '' through Isnull. A stored empty status
            // forms a separate group that carries the same '' label.
            string Query = "SELECT Isnull(Contstatus, '') AS Contstatus, Count(Size_20) AS Size_20,Count(Size_40) AS Size_40,Count(Size_45) AS Size_45 " +
                "FROM (SELECT Contstatus,Contagent, Operator, Checkinon, [Size_20]= case when [Size]='20' then 1 end, [Size_40] = case when [Size]='40' then 1 end, [Size_45] = case when [Size]='45' then 1 end " +
                "FROM Gatepass ) Gatepass " + Filter + " GROUP BY contstatus  ORDER BY contstatus ";
            bool bResult = OpenTable("ImportByLandSum", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// The same per-operator, per-agent breakdown as OpenInByLand, but the rows come from
        /// contActivities whose activity matches ActivityCode code '03' rather than from Gatepass.
        /// The activity date column takes the place of Checkinon for Filter to test, and the result
        /// is written under the same ImportByLand table name.
        /// </summary>
        public bool OpenImportByLand(string Filter) // Opening page (Import By Land 4.1.1)
        {
            //Query string wordt doorgegeven vanistab Class (module name), subject to changed
            Filter = ((Filter == "") ? Filter : (" Where " + Filter));
            // The join condition c.code = '03' keeps only that activity. The derived table is
            // still aliased Gatepass, but it has no Checkinon column, so a Filter written for
            // OpenInByLand that names Checkinon has to use date instead.
            string Query = "SELECT Isnull(Operator, '') AS Operator, Isnull(Contagent +' - '+trader_name, '') AS Contagent, Count([Size_20]) AS [Size_20], Count([Size_40]) AS [Size_40],  " +
                " Count([Size_45]) AS [Size_45], Count([Size_20])+Count([Size_40])+Count([Size_45]) AS [Unit], Count([Size_20])+Count([Size_40])*2+Count([Size_45])*2 AS [Teus] " +
                " FROM (SELECT Operator, Contagent,date, [Size_20]= case when [Size]='20' then 1 end, [Size_40] = case when [Size]='40' then 1 end, [Size_45] = case when [Size]='45' then 1 end " +
                " FROM Contactivities a INNER JOIN KPCREFTABLE.dbo.ActivityCode c ON a.activity = c.Code AND c.code = '03' ) Gatepass inner join kpcreftable.dbo.REF_TRADER_PROFILE on Contagent=trader_code " + Filter + " GROUP BY Operator, contAgent,trader_name ORDER BY Operator, contAgent,trader_name";
            bool bResult = OpenTable("ImportByLand", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Status-by-size totals over the same code '03' activities as OpenImportByLand, written
        /// under the same ImportByLandSum name as OpenInByLandSum. Filter is wrapped in ' Where '
        /// and can test date, Contstatus, Contagent or Operator.
        /// </summary>
        public bool OpenImportByLandSum(string Filter) // Opening page (Import By Land 4.1.1)
        {
            //Query string wordt doorgegeven vanistab Class (module name), subject to changed
            Filter = ((Filter == "") ? Filter : (" Where " + Filter));
            string Query = "SELECT Isnull(Contstatus, '') AS Contstatus, Count(Size_20) AS Size_20,Count(Size_40) AS Size_40,Count(Size_45) AS Size_45 " +
                "FROM (SELECT Contstatus,Contagent, Operator, date, [Size_20]= case when [Size]='20' then 1 end, [Size_40] = case when [Size]='40' then 1 end, [Size_45] = case when [Size]='45' then 1 end " +
                "FROM Contactivities a INNER JOIN KPCREFTABLE.dbo.ActivityCode c ON a.activity = c.Code AND c.code = '03' ) Gatepass " + Filter + " GROUP BY contstatus  ORDER BY contstatus ";
            bool bResult = OpenTable("ImportByLandSum", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Lists each wicdishdr header with its hatch and work times, next to WIC counts by size,
        /// first and last pick times and restow counts for the same scn and reference number.
        /// Filter is appended raw after the last join, so a caller supplies the whole clause, WHERE
        /// included, and may refer to h or i columns.
        /// </summary>
        public bool OpenBerthPerForm(string Filter) // Opening page 
        {
            // Derived table i starts from the size-20 counts and left-joins the others, so it
            // holds only scn and wicrefno pairs that have at least one 20-ft WIC row; the inner
            // join to h then keeps only headers with such a pair. A pair with 4 twenty, 2 forty
            // and no forty-five rows shows [20] 4, [40] 2 and [45] NULL, because no ISNULL wraps
            // the joined counts. StartTime and EndTime are the earliest and latest datepick.
            string Query = "SELECT h.refno AS Refno, h.scn AS scn, h.craneoptr AS craneoptr, h.workshift AS workshift, h.startime AS startWork, h.endtime AS endWork,        h.openhatch AS openhatch, h.closehatch AS closehatch, h.openStart AS openStart, h.openEnd AS openEnd, h.CloseStart AS CloseStart,         h.CLoseEnd AS CLoseEnd, i.StartTime, i.EndTime, i.[20], i.[40], i.[45], i.RestowB_L, i.RestowB_D, i.RestowV FROM   wicdishdr h INNER JOIN        (SELECT i.wicrefno, i.scn, t .StartTime, t .EndTime, i.[20], v.[40], b.[45], rbl.RestowB_L, rbd.RestowB_D, rv.RestowV           FROM (SELECT scn, wicrefno, COUNT(*) AS '20' FROM WIC WHERE size = 20 GROUP BY scn, wicrefno) i LEFT OUTER JOIN                (SELECT scn, wicrefno, COUNT(*) AS '40' FROM WIC WHERE size = 40 GROUP BY scn, wicrefno) v ON i.scn = v.scn AND i.wicrefno = v.wicrefno LEFT OUTER JOIN                (SELECT scn, wicrefno, COUNT(*) AS '45' FROM WIC WHERE size = 45 GROUP BY scn, wicrefno) b ON i.scn = b.scn AND i.wicrefno = b.wicrefno LEFT OUTER JOIN    \t            (SELECT scn, wicrefno, MIN(datepick) AS StartTime, MAX(datepick) AS EndTime FROM WIC GROUP BY scn, wicrefno) t ON i.scn = t .scn AND i.wicrefno = t .wicrefno LEFT OUTER JOIN                (SELECT scn, wicrefno, COUNT(*) AS 'RestowB_L' FROM WIC WHERE RestowB = 1 AND mode = '2' GROUP BY scn, wicrefno) rbl ON i.scn = rbl.scn AND i.wicrefno = rbl.wicrefno LEFT OUTER JOIN                (SELECT\tscn, wicrefno, COUNT(*) AS 'RestowB_D' FROM WIC WHERE RestowB = 1 AND mode = '4' GROUP BY scn, wicrefno) rbd ON i.scn = rbd.scn AND i.wicrefno = rbd.wicrefno LEFT OUTER JOIN                (SELECT scn, wicrefno, COUNT(*) AS 'RestowV'   FROM WIC WHERE Restowv = 1 GROUP BY scn, wicrefno) rv ON i.scn = rv.scn AND i.wicrefno = rv.wicrefno) i ON i.wicrefno = h.refno AND i.scn = h.scn " + Filter;
            bool bResult = OpenTable("BERTHPERFORM", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Sums tonnage of ImportItem rows per status, type and size, skipping empty status or type
        /// and any size other than the strings '20', '40' and '45'. Filter is appended raw after
        /// these conditions, so a non-empty value must begin with AND, for example ' and scn =
        /// ...'.
        /// </summary>
        public bool OpenImportItem(string Filter) // Opening page (Import By Container Status 4.1.2)
        {
            //Query string wordt doorgegeven vanistab Class (module name), subject to changed
            string Query = "SELECT contStatus as status, contType as type, [size] as size , sum(tonnage) as sumTonnage FROM ImportItem " +
                " Where contStatus<>'' and contType<>'' and size in ('20','40','45') " + Filter + " Group by contStatus, contType, size  Order by " +
                " contStatus, contType, size ";
            bool bResult = OpenTable("ImportItem", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Export counterpart of OpenImportItem over ExportItem, with the same grouping, size list
        /// and leading-AND rule for Filter. Zero-tonnage rows are kept here, as they are in
        /// OpenImportItem: they add nothing to sumTonnage but can make a group appear with a total
        /// of 0.
        /// </summary>
        public bool OpenExportItem(string Filter) // Opening page (Export By Container Status 4.2.1)
        {
            string Query = "SELECT contStatus as status, contType as type, [size] as size , sum(tonnage) as sumTonnage  FROM ExportItem " +
                " Where contStatus<>'' and contType<>'' and size in ('20','40','45') " + Filter + " Group by contStatus, contType, size Order by " +
                " contStatus, contType, size ";
            bool bResult = OpenTable("ExportItem", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Sums stuffed tonnage per status, per container type taken from the container table, and
        /// per size. Filter is appended raw, so it begins with AND. It may also test the joined
        /// stuffhdr columns through alias h, even though none of them are selected.
        /// </summary>
        public bool OpenStuffItem(string Filter) // Opening page (SB Stuff/Unstuff By Tonnage 4.2.2)
        {
            // c.Type <> '' is not true for NULL, so a stuffitem whose containerNo has no container
            // row is dropped despite the LEFT JOIN. s.tonnage <> 0 removes zero-tonnage lines
            // before they are summed.
            string Query = "SELECT s.contstatus as status, c.Type, s.[size] as size, sum(s.tonnage) as sumTonnage " +
                "FROM stuffitem s Left Join container c on c.containerNo=s.containerNo Left Join stuffhdr h on h.refno=s.refno " +
                "Where s.contstatus<>'' and c.Type<>'' and s.tonnage<>0 and s.size in ('20','40','45')" +
                Filter + " Group by s.contStatus, c.Type,  s.size Order by s.contStatus, c.Type, s.size";
            bool bResult = OpenTable("StuffItem", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Mirror of OpenStuffItem over unstuffitem and unstuffhdr. It has the same NULL-type
        /// exclusion through c.Type &lt;&gt; '', the same non-zero tonnage rule and the same Filter
        /// that begins with AND; results go under UnstuffItem.
        /// </summary>
        public bool OpenUnstuffItem(string Filter) // Opening page (SB Stuff/Unstuff By Tonnage 4.2.2)
        {
            string Query = "SELECT s.contstatus as status, c.Type, s.[size] as size, sum(s.tonnage) as sumTonnage " +
                "FROM unstuffitem s Left Join container c on c.containerNo=s.containerNo Left Join unstuffhdr h on h.refno=s.refno " +
                "Where s.contstatus<>'' and c.Type<>'' and s.tonnage<>0 and s.size in ('20','40','45')" +
                Filter + " Group by s.contStatus, c.Type,  s.size Order by s.contStatus, c.Type, s.size";
            bool bResult = OpenTable("UnstuffItem", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Sums gate-pass tonnage per gatetype, status, type and size. gatetype leads both the
        /// grouping and the ordering, so each gate type's rows come out together. Zero tonnage,
        /// empty status or type and other sizes are excluded, and a non-empty Filter is appended
        /// raw and begins with AND.
        /// </summary>
        public bool OpenGatePass(string Filter) // Opening page (GatePass By Tonnage 4.2.2)
        {
            string Query = "SELECT gatetype, contStatus as status, contType as type, [size] as size , sum(tonnage) as sumTonnage " +
                " FROM gatepass  Where contStatus<>'' and contType<>'' and tonnage<>0 and size in ('20','40','45') " + Filter +
                " Group by gatetype, contStatus, contType, size Order by gatetype, contStatus, contType, size ";
            bool bResult = OpenTable("GatePass", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Fetches vessel name, voyage, berth, along_site and atd for one internal_scn, plus the
        /// short name of the trader whose code matches master_scn.sa. The join to the trader
        /// profile is an inner join, so an scn whose sa has no profile returns no row.
        /// </summary>
        public bool OpenWicSCNInfoByCranes(string scn)
        {
            scn = EscapeSql(scn);
            string Query = "SELECT s.vsl_name, s.voy_no, s.internal_scn, t.short_name, s.berth_no, s.along_site, s.atd " +
                "FROM KPCEGATEWAY?.dbo.master_scn s INNER JOIN " +
                "  KPCREFTABLE.dbo.REF_TRADER_PROFILE t ON s.sa = t.trader_code " +
                "WHERE s.internal_scn ='" + scn + "'";
            // Here the placeholder is written KPCEGATEWAY? with a question mark, and the
            // replacement must match that exact text. KPCREFTABLE is not substituted, so that
            // database is referred to by its literal name.
            Query = Query.Replace("KPCEGATEWAY?", egatewaydb);
            bool bResult = OpenTable("SCNINFOHDR", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Counts non-transhipment containers of one scn by status (MT, FCL or LCL) and size (20 or
        /// 40) into six columns. Anchor a yields one row when importItem has any row for the scn.
        /// Each count comes from its own grouped subquery, left-joined back to the anchor and
        /// defaulted to 0 by isnull. For 3 MT 20-ft and 2 FCL 40-ft rows the result is mt20 3,
        /// fcl40 2 and zeros elsewhere; 45-ft rows add to no column.
        /// </summary>
        public bool OpenWicDischargeByCranes(string scn, string Filter)
        {
            scn = EscapeSql(scn);
            // Filter is inserted into each of the six count subqueries but not into the anchor, so
            // it narrows the counts while the row itself still appears. A non-empty Filter must
            // begin with AND and may use only importItem columns. A transhipment value of 0 or
            // NULL both count as not transhipped.
            string Query = "SELECT     a.scn, isnull(mt20, 0) as mt20, isnull(mt40, 0) as mt40, isnull(fcl20, 0) as fcl20, isnull(fcl40, 0) as fcl40, isnull(lcl20, 0) as lcl20, isnull(lcl40, 0) as lcl40 " +
                "FROM         (SELECT     SCN, COUNT(*) AS DUMMY  " +
                "FROM          importItem  " +
                "WHERE      scn ='" + scn + "'  GROUP BY scn) a LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS mt20 " +
                "      FROM          importItem " +
                "      WHERE      (contStatus = 'MT') AND ([size] = 20) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a1 ON a.SCN = a1.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS mt40 " +
                "      FROM          importItem " +
                "      WHERE      (contStatus = 'MT') AND ([size] = 40) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a2 ON a.scn = a2.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS FCL20 " +
                "      FROM          importItem " +
                "      WHERE      (contStatus = 'FCL') AND ([size] = 20) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a4 ON a.scn = a4.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS FCL40 " +
                "      FROM          importItem " +
                "      WHERE      (contStatus = 'FCL') AND ([size] = 40) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a5 ON a.scn = a5.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS LCL20 " +
                "      FROM          importItem " +
                "      WHERE      (contStatus = 'LCL') AND ([size] = 20) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a7 ON a.scn = a7.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS LCL40 " +
                "      FROM          importItem " +
                "      WHERE      (contStatus = 'LCL') AND ([size] = 40) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a8 ON a.scn = a8.scn ";
            bool bResult = OpenTable("import_discharge", Query, ref dsUser);
            // An scn with no importItem rows leaves the anchor empty and returns no row, so a row
            // of zeros keyed by the scn is added instead. This step reads dsUser.Tables by name,
            // so it relies on OpenTable having produced an import_discharge table with these
            // columns.
            if (dsUser.Tables["import_discharge"].Rows.Count <= 0)
            {
                DataRow dr = dsUser.Tables["import_discharge"].NewRow();
                dr["scn"] = scn;
                dr["mt20"] = 0;
                dr["mt40"] = 0;
                dr["fcl20"] = 0;
                dr["fcl40"] = 0;
                dr["lcl20"] = 0;
                dr["lcl40"] = 0;
                dsUser.Tables["import_discharge"].Rows.Add(dr);
            }
            return bResult;
        }
        /// <summary>
        /// Export-side twin of OpenWicDischargeByCranes. It produces the same six MT, FCL and LCL
        /// by 20- and 40-ft counts of non-transhipment rows, taken from exportItem, with the same
        /// Filter placement, and stores them as export_loading.
        /// </summary>
        public bool OpenWicLoadingByCranes(string scn, string Filter)
        {
            scn = EscapeSql(scn);
            string Query = "SELECT     a.scn, isnull(mt20, 0) as mt20, isnull(mt40, 0) as mt40, isnull(fcl20, 0) as fcl20, isnull(fcl40, 0) as fcl40, isnull(lcl20, 0) as lcl20, isnull(lcl40, 0) as lcl40 " +
                "FROM         (SELECT     SCN, COUNT(*) AS DUMMY  " +
                "FROM          exportItem  " +
                "WHERE      scn ='" + scn + "'  GROUP BY scn) a LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS mt20 " +
                "      FROM          exportItem " +
                "      WHERE      (contStatus = 'MT') AND ([size] = 20) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a1 ON a.SCN = a1.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS mt40 " +
                "      FROM          exportItem " +
                "      WHERE      (contStatus = 'MT') AND ([size] = 40) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a2 ON a.scn = a2.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS FCL20 " +
                "      FROM          exportItem " +
                "      WHERE      (contStatus = 'FCL') AND ([size] = 20) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a4 ON a.scn = a4.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS FCL40 " +
                "      FROM          exportItem " +
                "      WHERE      (contStatus = 'FCL') AND ([size] = 40) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a5 ON a.scn = a5.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS LCL20 " +
                "      FROM          exportItem " +
                "      WHERE      (contStatus = 'LCL') AND ([size] = 20) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a7 ON a.scn = a7.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, contStatus, COUNT(*) AS LCL40 " +
                "      FROM          exportItem " +
                "      WHERE      (contStatus = 'LCL') AND ([size] = 40) " + Filter + " and (transhipment = 0 or transhipment is null) " +
                "      GROUP BY scn, contStatus) a8 ON a.scn = a8.scn ";
            bool bResult = OpenTable("export_loading", Query, ref dsUser);
            // An scn with no exportItem rows gives an empty anchor and no result row, so a row of
            // zeros for that scn is added in its place.
            if (dsUser.Tables["export_loading"].Rows.Count <= 0)
            {
                DataRow dr = dsUser.Tables["export_loading"].NewRow();
                dr["scn"] = scn;
                dr["mt20"] = 0;
                dr["mt40"] = 0;
                dr["fcl20"] = 0;
                dr["fcl40"] = 0;
                dr["lcl20"] = 0;
                dr["lcl40"] = 0;
                dsUser.Tables["export_loading"].Rows.Add(dr);
            }
            return bResult;
        }
        /// <summary>
        /// Counts exportItem rows of one scn with transhipment = 1 by size, 20-ft into s20 and
        /// 40-ft into s40, each defaulted to 0. Filter goes into both count subqueries after the
        /// transhipment test, so a non-empty value begins with AND; the anchor does not use it.
        /// Rows with a NULL transhipment are not counted here.
        /// </summary>
        public bool OpenWicTranshipExpByCranes(string scn, string Filter)
        {
            scn = EscapeSql(scn);
            string Query = "SELECT a.scn, isnull(s20, 0) as s20, isnull(s40, 0) as s40 " +
                "FROM  (SELECT     SCN, COUNT(*) AS DUMMY  " +
                "FROM exportItem  " +
                "WHERE scn = '" + scn + "'  GROUP BY scn) a LEFT OUTER JOIN " +
                "    (SELECT     scn, COUNT(*) AS s20 " +
                "      FROM          exportItem " +
                "      WHERE      ([size] = 20) AND transhipment = 1 " + Filter + "      GROUP BY scn) a1 ON a.SCN = a1.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, COUNT(*) AS s40 " +
                "      FROM          exportItem " +
                "      WHERE      ([size] = 40) AND transhipment = 1 " + Filter + "      GROUP BY scn) a2 ON a.scn = a2.scn ";
            bool bResult = OpenTable("export_transship", Query, ref dsUser);
            // As in the other counts keyed by scn, an scn with no exportItem row produces no
            // result row, so a row with s20 and s40 at 0 is added.
            if (dsUser.Tables["export_transship"].Rows.Count <= 0)
            {
                DataRow dr = dsUser.Tables["export_transship"].NewRow();
                dr["scn"] = scn;
                dr["s20"] = 0;
                dr["s40"] = 0;
                dsUser.Tables["export_transship"].Rows.Add(dr);
            }
            return bResult;
        }
        /// <summary>
        /// Builds twelve counts for one scn on crane K1, each for 20- and 40-ft boxes: loading and
        /// discharge of non-transhipment containers, transhipment moves, and the restowv, restowb
        /// and restowy flags from WIC. The master_scn row whose internal_scn equals the scn anchors
        /// the result, so an unknown scn yields no row, and no fallback row is added here. Each
        /// count is a grouped subquery, left-joined on scn and wrapped in isnull.
        /// </summary>
        public bool OpenWicBRINENOCrane1ByCranes(string scn, string Filter)
        {
            scn = EscapeSql(scn);
            // A container is tied to the crane through WIC rows with the same scn and containerno,
            // and through a wicdishdr header with the same scn, refno and operator (craneoprt in
            // WIC, craneoptr in the header). Testing h.craneno in WHERE discards rows whose header
            // is missing, so those LEFT JOINs act as inner joins. Loading and discharge select
            // DISTINCT containerno, so a box with three K1 WIC rows counts once; the restow counts
            // have no DISTINCT and count it three times.
            string Query = "select isnull(ltk1.loading20, 0) as loading20, isnull(dtk1.discharge20, 0) as discharge20, " +
                "isnull(lfk1.loading40, 0) as loading40, isnull(dfk1.discharge40, 0) as discharge40, " +
                "isnull(tt.transship20, 0) as transship20, isnull(tf.transship40, 0) as transship40, " +
                "isnull(rvt.restowv20, 0) as restowv20,isnull(rvf.restowv40, 0) as restowv40, " +
                "isnull(rbt.restowb20, 0) as restowb20,isnull(rbf.restowb40, 0) as restowb40, " +
                "isnull(ryt.restowy20, 0) as restowy20,isnull(ryf.restowy40, 0) as restowy40 " +
                "from kpcegateway?.dbo.master_scn u " +
                "left outer join " +
                "(select scn, count(loading20) as loading20 from " +
                "(select distinct e.scn, e.containerno as loading20 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=20 and h.craneno='K1'" +
                " and (e.transhipment = 0 or e.transhipment is null) ) derivedtbl group by scn) ltk1 " +
                "on u.internal_scn=ltk1.scn " +
                "left outer join " + //loading 40
                "(select scn, count(loading40) as loading40 from " +
                "(select distinct e.scn, e.containerno as loading40 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=40 and h.craneno='K1' " +
                " and (e.transhipment = 0 or e.transhipment is null) ) derivedtbl group by scn) lfk1 " +
                "on u.internal_scn=lfk1.scn " +
                "left outer join " + 	// discharge20
                "(select scn, count(discharge20) as discharge20 from " +
                "(select distinct i.scn, i.containerno as discharge20 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=20 and h.craneno='K1' " +
                " and (i.transhipment = 0 or i.transhipment is null) ) derivedtbl group by scn) dtk1 " +
                "on u.internal_scn=dtk1.scn " +
                "left outer join " +
                "(select scn, count(discharge40) as discharge40 from " +
                "(select distinct i.scn, i.containerno as discharge40 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=40 and h.craneno='K1' " +
                " and (i.transhipment = 0 or i.transhipment is null) ) derivedtbl group by scn) dfk1 " +
                "on u.internal_scn=dfk1.scn " +
                "left outer join " +	// transhipment20
                "(select scn, count(transship20) as transship20 from " +
                "(select i.scn, i.containerno as transship20 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=20 and transhipment=1 and unloaded='1' and h.craneno='K1' " +
                "union " +
                "select e.scn, e.containerno as transship20 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=20 and transhipment=1 and loaded='1' and h.craneno='K1') derivedtbl group by scn) tt " +
                "on u.internal_scn=tt.scn " +
                "left outer join " + //transshipment40
                "(select scn, count(transship40) as transship40 from " +
                "(select i.scn, i.containerno as transship40 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=40 and transhipment=1 and unloaded='1' and h.craneno='K1' " +
                "union " +
                "select e.scn, e.containerno as transship40 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=40 and transhipment=1 and loaded='1' and h.craneno='K1') derivedtbl group by scn) tf " +
                "on u.internal_scn=tf.scn " +
                "left outer join " + //restowv20
                "(select scn, count(restowv20) as restowv20 from " +
                "(select w.scn, w.containerno as restowv20 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=20 and w.restowv=1 and h.craneno='K1') derivedtbl group by scn) rvt " +
                "on u.internal_scn=rvt.scn " +
                "left outer join " + //restowv40
                "(select scn, count(restowv40) as restowv40 from " +
                "(select w.scn, w.containerno as restowv40 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=40 and w.restowv=1 and h.craneno='K1') derivedtbl group by scn) rvf " +
                "on u.internal_scn=rvf.scn " +
                "left outer join " +
                "(select scn, count(restowb20) as restowb20 from " +
                "(select w.scn, w.containerno as restowb20 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=20 and w.restowb=1 and h.craneno='K1') derivedtbl group by scn) rbt " +
                "on u.internal_scn=rbt.scn " +
                "left outer join " +
                "(select scn, count(restowb40) as restowb40 from " +
                "(select w.scn, w.containerno as restowb40 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=40 and w.restowb=1 and h.craneno='K1') derivedtbl group by scn) rbf " +
                "on u.internal_scn=rbf.scn " +
                "left outer join " +
                "(select scn, count(restowy20) as restowy20 from " +
                "(select w.scn, w.containerno as restowy20 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=20 and w.restowy=1 and h.craneno='K1') derivedtbl group by scn) ryt " +
                "on u.internal_scn=ryt.scn " +
                "left outer join " +
                "(select scn, count(restowy40) as restowy40 from " +
                "(select w.scn, w.containerno as restowy40 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=40 and w.restowy=1 and h.craneno='K1') derivedtbl group by scn) ryf " +
                "on u.internal_scn=ryf.scn where u.internal_scn='" + scn + "'";
            // The transship counts UNION import rows with unloaded = '1' and export rows with
            // loaded = '1'. UNION removes duplicate (scn, containerno) pairs, so a box that was
            // both unloaded and loaded under K1 on this scn counts once. The placeholder is
            // lower-case kpcegateway? here, and Replace matches case, so the SQL and this call
            // must keep the same spelling.
            Query = Query.Replace("kpcegateway?", egatewaydb);
            bool bResult = OpenTable("crane1op", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// The same twelve counts as OpenWicBRINENOCrane1ByCranes, with every crane test set to K2
        /// and the result stored as crane2op. Aliases and column names are identical across the
        /// three crane tables, so a change to one crane's SQL has to be repeated in the other two
        /// to keep their columns in step.
        /// </summary>
        public bool OpenWicBRINENOCrane2ByCranes(string scn, string Filter)
        {
            scn = EscapeSql(scn);
            string Query = "select isnull(ltk1.loading20, 0) as loading20, isnull(dtk1.discharge20, 0) as discharge20, " +
                "isnull(lfk1.loading40, 0) as loading40, isnull(dfk1.discharge40, 0) as discharge40, " +
                "isnull(tt.transship20, 0) as transship20, isnull(tf.transship40, 0) as transship40, " +
                "isnull(rvt.restowv20, 0) as restowv20,isnull(rvf.restowv40, 0) as restowv40, " +
                "isnull(rbt.restowb20, 0) as restowb20,isnull(rbf.restowb40, 0) as restowb40, " +
                "isnull(ryt.restowy20, 0) as restowy20,isnull(ryf.restowy40, 0) as restowy40 " +
                "from kpcegateway?.dbo.master_scn u " +
                "left outer join " +
                "(select scn, count(loading20) as loading20 from " +
                "(select distinct e.scn, e.containerno as loading20 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=20 and h.craneno='K2'" +
                " and (e.transhipment = 0 or e.transhipment is null) ) derivedtbl group by scn) ltk1 " +
                "on u.internal_scn=ltk1.scn " +
                "left outer join " + //loading 40
                "(select scn, count(loading40) as loading40 from " +
                "(select distinct e.scn, e.containerno as loading40 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=40 and h.craneno='K2' " +
                " and (e.transhipment = 0 or e.transhipment is null) ) derivedtbl group by scn) lfk1 " +
                "on u.internal_scn=lfk1.scn left outer join " + 	// discharge20
                "(select scn, count(discharge20) as discharge20 from " +
                "(select distinct i.scn, i.containerno as discharge20 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=20 and h.craneno='K2' " +
                " and (i.transhipment = 0 or i.transhipment is null) ) derivedtbl group by scn) dtk1 " +
                "on u.internal_scn=dtk1.scn " +
                "left outer join " +
                "(select scn, count(discharge40) as discharge40 from " +
                "(select distinct i.scn, i.containerno as discharge40 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=40 and h.craneno='K2' " +
                " and (i.transhipment = 0 or i.transhipment is null) ) derivedtbl group by scn) dfk1 " +
                "on u.internal_scn=dfk1.scn " +
                "left outer join " +
                "(select scn, count(transship20) as transship20 from " +	// transhipment20
                "(select i.scn, i.containerno as transship20 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=20 and transhipment=1 and unloaded='1' and h.craneno='K2' " +
                "union " +
                "select e.scn, e.containerno as transship20 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=20 and transhipment=1 and loaded='1' and h.craneno='K2') derivedtbl group by scn) tt " +
                "on u.internal_scn=tt.scn " +
                "left outer join " + //transshipment40
                "(select scn, count(transship40) as transship40 from " +
                "(select i.scn, i.containerno as transship40 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=40 and transhipment=1 and unloaded='1' and h.craneno='K2' " +
                "union " +
                "select e.scn, e.containerno as transship40 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=40 and transhipment=1 and loaded='1' and h.craneno='K2') derivedtbl group by scn) tf " +
                "on u.internal_scn=tf.scn " + "left outer join " + //restowv20
                "(select scn, count(restowv20) as restowv20 from " +
                "(select w.scn, w.containerno as restowv20 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=20 and w.restowv=1 and h.craneno='K2') derivedtbl group by scn) rvt " +
                "on u.internal_scn=rvt.scn " +
                "left outer join " + //restowv40
                "(select scn, count(restowv40) as restowv40 from " +
                "(select w.scn, w.containerno as restowv40 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=40 and w.restowv=1 and h.craneno='K2') derivedtbl group by scn) rvf " +
                "on u.internal_scn=rvf.scn " +
                "left outer join " +
                "(select scn, count(restowb20) as restowb20 from " +
                "(select w.scn, w.containerno as restowb20 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=20 and w.restowb=1 and h.craneno='K2') derivedtbl group by scn) rbt " +
                "on u.internal_scn=rbt.scn " +
                "left outer join " +
                "(select scn, count(restowb40) as restowb40 from " +
                "(select w.scn, w.containerno as restowb40 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=40 and w.restowb=1 and h.craneno='K2') derivedtbl group by scn) rbf " +
                "on u.internal_scn=rbf.scn " +
                "left outer join " +
                "(select scn, count(restowy20) as restowy20 from " +
                "(select w.scn, w.containerno as restowy20 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=20 and w.restowy=1 and h.craneno='K2') derivedtbl group by scn) ryt " +
                "on u.internal_scn=ryt.scn " +
                "left outer join " +
                "(select scn, count(restowy40) as restowy40 from " +
                "(select w.scn, w.containerno as restowy40 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=40 and w.restowy=1 and h.craneno='K2') derivedtbl group by scn) ryf " +
                "on u.internal_scn=ryf.scn where u.internal_scn='" + scn + "'";
            // Lower-case placeholder, as in the K1 query; the text must match exactly for the
            // gateway name to be substituted.
            Query = Query.Replace("kpcegateway?", egatewaydb);
            bool bResult = OpenTable("crane2op", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// K3 version of the per-crane counts, filling crane3op. Apart from the crane value and the
        /// table name, the SQL matches the K1 and K2 methods, including the anchor on
        /// master_scn.internal_scn and the absence of a fallback row.
        /// </summary>
        public bool OpenWicBRINENOCrane3ByCranes(string scn, string Filter)
        {
            scn = EscapeSql(scn);
            string Query = "select isnull(ltk1.loading20, 0) as loading20, isnull(dtk1.discharge20, 0) as discharge20, " +
                "isnull(lfk1.loading40, 0) as loading40, isnull(dfk1.discharge40, 0) as discharge40, " +
                "isnull(tt.transship20, 0) as transship20, isnull(tf.transship40, 0) as transship40, " +
                "isnull(rvt.restowv20, 0) as restowv20,isnull(rvf.restowv40, 0) as restowv40, " +
                "isnull(rbt.restowb20, 0) as restowb20,isnull(rbf.restowb40, 0) as restowb40, " +
                "isnull(ryt.restowy20, 0) as restowy20,isnull(ryf.restowy40, 0) as restowy40 " +
                "from kpcegateway?.dbo.master_scn u " +
                "left outer join " +
                "(select scn, count(loading20) as loading20 from " +
                "(select distinct e.scn, e.containerno as loading20 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=20 and h.craneno='K3'" +
                " and (e.transhipment = 0 or e.transhipment is null) ) derivedtbl group by scn) ltk1 " +
                "on u.internal_scn=ltk1.scn " +
                "left outer join " + //loading 40
                "(select scn, count(loading40) as loading40 from " +
                "(select distinct e.scn, e.containerno as loading40 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=40 and h.craneno='K3' " +
                " and (e.transhipment = 0 or e.transhipment is null) ) derivedtbl group by scn) lfk1 " +
                "on u.internal_scn=lfk1.scn " +
                "left outer join " + 	// discharge20
                "(select scn, count(discharge20) as discharge20 from " +
                "(select distinct i.scn, i.containerno as discharge20 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=20 and h.craneno='K3' " +
                " and (i.transhipment = 0 or i.transhipment is null) ) derivedtbl group by scn) dtk1 " +
                "on u.internal_scn=dtk1.scn " +
                "left outer join " +
                "(select scn, count(discharge40) as discharge40 from " +
                "(select distinct i.scn, i.containerno as discharge40 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=40 and h.craneno='K3' " +
                " and (i.transhipment = 0 or i.transhipment is null) ) derivedtbl group by scn) dfk1 " +
                "on u.internal_scn=dfk1.scn " +
                "left outer join " +	// transhipment20
                "(select scn, count(transship20) as transship20 from " +
                "(select i.scn, i.containerno as transship20 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=20 and transhipment=1 and unloaded='1' and h.craneno='K3' " +
                "union " +
                "select e.scn, e.containerno as transship20 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=20 and transhipment=1 and loaded='1' and h.craneno='K3') derivedtbl group by scn) tt " +
                "on u.internal_scn=tt.scn " +
                "left outer join " +//transshipment40
                "(select scn, count(transship40) as transship40 from " +
                "(select i.scn, i.containerno as transship40 " +
                "from importitem i left outer join wic w on " +
                "i.scn=w.scn and i.containerno=w.containerno left outer join wicdishdr h " +
                "on i.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where i.scn='" + scn + "' and i.size=40 and transhipment=1 and unloaded='1' and h.craneno='K3' " +
                "union " +
                "select e.scn, e.containerno as transship40 " +
                "from exportitem e left outer join wic w on " +
                "e.scn=w.scn and e.containerno=w.containerno left outer join wicdishdr h " +
                "on e.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where e.scn='" + scn + "' and e.size=40 and transhipment=1 and loaded='1' and h.craneno='K3') derivedtbl group by scn) tf " +
                "on u.internal_scn=tf.scn left outer join " + //restowv20
                "(select scn, count(restowv20) as restowv20 from " +
                "(select w.scn, w.containerno as restowv20 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=20 and w.restowv=1 and h.craneno='K3') derivedtbl group by scn) rvt " +
                "on u.internal_scn=rvt.scn " +
                "left outer join " + //restowv40
                "(select scn, count(restowv40) as restowv40 from " +
                "(select w.scn, w.containerno as restowv40 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=40 and w.restowv=1 and h.craneno='K3') derivedtbl group by scn) rvf " +
                "on u.internal_scn=rvf.scn " +
                "left outer join " +
                "(select scn, count(restowb20) as restowb20 from " +
                "(select w.scn, w.containerno as restowb20 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=20 and w.restowb=1 and h.craneno='K3') derivedtbl group by scn) rbt " +
                "on u.internal_scn=rbt.scn " +
                "left outer join " +
                "(select scn, count(restowb40) as restowb40 from " +
                "(select w.scn, w.containerno as restowb40 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=40 and w.restowb=1 and h.craneno='K3') derivedtbl group by scn) rbf " +
                "on u.internal_scn=rbf.scn " +
                "left outer join " +
                "(select scn, count(restowy20) as restowy20 from " +
                "(select w.scn, w.containerno as restowy20 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=20 and w.restowy=1 and h.craneno='K3') derivedtbl group by scn) ryt " +
                "on u.internal_scn=ryt.scn " +
                "left outer join " +
                "(select scn, count(restowy40) as restowy40 from " +
                "(select w.scn, w.containerno as restowy40 " +
                "from wic w left outer join wicdishdr h " +
                "on w.scn=h.scn and w.refno=h.refno and w.craneoprt=h.craneoptr " +
                "where w.scn='" + scn + "' and w.size=40 and w.restowy=1 and h.craneno='K3') derivedtbl group by scn) ryf " +
                "on u.internal_scn=ryf.scn where u.internal_scn='" + scn + "'";

            Query = Query.Replace("kpcegateway?", egatewaydb);
            bool bResult = OpenTable("crane3op", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Loads two tables for one scn into dscommon. The first holds, per workshift and calendar
        /// day, the first start with a shift-3 adjustment; the second holds, per workshift, crane
        /// and day, the headers marked rest = 1. Only the second OpenTable result is returned, and
        /// the bool from the first call is not kept.
        /// </summary>
        public bool OpenwicdishdrRestTimeByCranes(string scn)
        {
            scn = EscapeSql(scn);
            // The inner query rebuilds startime as month/day/year text from DATEPART pieces, which
            // drops the time of day so that rows group per calendar day. stime2 casts that text
            // back to datetime, and for workshift 3 it subtracts 1, which in T-SQL datetime
            // arithmetic is one day: a shift-3 start on day D becomes day D minus one. RestHour is
            // the constant 1 on every row.
            string Query = "SELECT scn, workshift, min(startime) as stime, " +
                "case workshift when (3) then cast(min(startime) as datetime)-1 else " +
                "cast(min(startime) as datetime) end as stime2, 1 as RestHour " +
                "FROM (SELECT scn, workshift, (cast(datepart(mm, startime) as nvarchar) + '/' " +
                "+ cast(datepart(dd, startime) as nvarchar) + '/' " +
                "+ cast(datepart(yyyy, startime) as nvarchar)) as startime " +
                "from wicdishdr ) derivedtbl " +
                "where scn='" + scn + "' group by scn, workshift, startime order by stime2,workshift ";
            // Ordering by stime2 and then workshift places a shift-3 day among the previous day's
            // rows.
            OpenTable("workshift", Query, ref dscommon);
            // Keeps headers with rest = 1 and groups them by scn, workshift, crane and the same
            // day text, which gives one row per crane per shift per day, each carrying its min
            // start text.
            Query = "select scn, workshift, rest, craneno, min(startime) as stime, 1 as RestHour from " +
                "(SELECT scn, workshift, rest, craneno, (cast(datepart(mm, startime) as nvarchar) + '/' " +
                "+ cast(datepart(dd, startime) as nvarchar) + '/' " +
                "+ cast(datepart(yyyy, startime) as nvarchar)) as startime " +
                "from wicdishdr ) derivedtbl where scn = '" + scn + "' and rest=1 " +
                "group by scn,workshift,rest,craneno, startime ";
            bool bResult = OpenTable("resttime_all", Query, ref dscommon);
            return bResult;
        }
        /// <summary>
        /// Counts the distinct cranes that have headers for one scn: the inner GROUP BY leaves one
        /// row per crane, and the outer COUNT counts those rows while skipping a NULL craneno.
        /// Headers on K1, K1 and K2 give 2. An aggregate with no GROUP BY still returns one row, so
        /// an scn with no headers gets 0 rather than an empty table.
        /// </summary>
        public bool OpenwicdishdrCraneUsedByCranes(string scn)
        {
            scn = EscapeSql(scn);
            string Query = "select count(craneno) as totcraneused from (select scn, craneno " +
                "from wicdishdr where scn='" + scn + "' group by scn, craneno) derivedtbl ";
            bool bResult = OpenTable("craneused", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Gross working minutes for one scn, from the earliest startime to the latest endtime
        /// across all its headers, whatever the crane or shift. A start at 08:00 and an end at
        /// 10:30 on the same day give 150. Anchor s comes from wicdishdr, so an scn without headers
        /// returns no row, and NULL times give a NULL grossworkmins.
        /// </summary>
        public bool OpenWicWorkTimeByCranes(string scn)// Grossworktime-scn
        {
            scn = EscapeSql(scn);
            bool bResult = false;
            string Query = "SELECT s.scn, st.starttime as startwork, st.endtime as endwork, DATEDIFF([Minute], st.starttime, st.endtime) AS grossworkmins " +
                "FROM  (SELECT scn FROM wicdishdr WHERE (scn ='" + scn + "') GROUP BY scn) s LEFT OUTER JOIN " +
                "(SELECT scn, MIN(startime) AS starttime, MAX(endtime) AS endtime FROM wicdishdr WHERE (scn ='" + scn + "') " +
                "GROUP BY scn) st on s.scn=st.scn ";
            bResult = OpenTable("scn_worktime", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Gross working span of crane K1 on one scn, excluding headers whose workshift is '0'. st
        /// groups K1 headers per workshift, and TOP 1 by starttime keeps the shift with the
        /// earliest start; et keeps the shift with the latest end. The span therefore runs from the
        /// crane's first start to its last end: shift 1 starting 07:00 and shift 2 ending 19:00 on
        /// the same day give 720.
        /// </summary>
        public bool OpenWicWorkTimeC1ByCranes(string scn)//Grossworktime-full crane 1
        {
            scn = EscapeSql(scn);
            bool bResult = false;
            // When the scn has headers but none on K1 outside shift '0', st and et find nothing,
            // and the row comes back with NULL startwork, endwork and grossworkmins. With no
            // headers at all there is no row.
            string Query = "SELECT s.scn, st.starttime as startwork, et.endtime as endwork, DATEDIFF([Minute], st.starttime, et.endtime) AS grossworkmins " +
                "FROM  (SELECT scn FROM wicdishdr WHERE (scn ='" + scn + "') GROUP BY scn) s LEFT OUTER JOIN " +
                "(SELECT TOP 1 scn, workshift, craneno, MIN(startime) AS starttime FROM wicdishdr WHERE (scn ='" + scn + "') " +
                "and workshift <>'0' and craneno='K1' GROUP BY scn,workshift,craneno order by starttime) st on s.scn=st.scn " +
                "LEFT OUTER JOIN (SELECT TOP 1 scn, workshift, craneno, MAX(endtime) AS endtime FROM wicdishdr WHERE (scn ='" + scn + "') " +
                "and workshift <>'0' and craneno='K1' GROUP BY scn,workshift,craneno order by endtime desc) et on s.scn=et.scn";
            bResult = OpenTable("grossworktimeC1", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Crane K2 version of OpenWicWorkTimeC1ByCranes, identical except for the crane value and
        /// the grossworktimeC2 table name.
        /// </summary>
        public bool OpenWicWorkTimeC2ByCranes(string scn)//Grossworktime-full crane 2
        {
            scn = EscapeSql(scn);
            bool bResult = false;
            string Query = "SELECT s.scn, st.starttime as startwork, et.endtime as endwork, DATEDIFF([Minute], st.starttime, et.endtime) AS grossworkmins " +
                "FROM  (SELECT scn FROM wicdishdr WHERE (scn ='" + scn + "') GROUP BY scn) s LEFT OUTER JOIN " +
                "(SELECT TOP 1 scn, workshift, craneno, MIN(startime) AS starttime FROM wicdishdr WHERE (scn ='" + scn + "') " +
                "and workshift <>'0' and craneno='K2' GROUP BY scn,workshift,craneno order by starttime) st on s.scn=st.scn " +
                "LEFT OUTER JOIN (SELECT TOP 1 scn, workshift, craneno, MAX(endtime) AS endtime FROM wicdishdr WHERE (scn ='" + scn + "') " +
                "and workshift <>'0' and craneno='K2' GROUP BY scn,workshift,craneno order by endtime desc) et on s.scn=et.scn";
            bResult = OpenTable("grossworktimeC2", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Crane K3 version, filling grossworktimeC3; the NULL-time and no-row cases follow the K1
        /// method.
        /// </summary>
        public bool OpenWicWorkTimeC3ByCranes(string scn)//Grossworktime-full crane 3
        {
            scn = EscapeSql(scn);
            bool bResult = false;
            string Query = "SELECT s.scn, st.starttime as startwork, et.endtime as endwork, DATEDIFF([Minute], st.starttime, et.endtime) AS grossworkmins " +
                "FROM  (SELECT scn FROM wicdishdr WHERE (scn ='" + scn + "') GROUP BY scn) s LEFT OUTER JOIN " +
                "(SELECT TOP 1 scn, workshift, craneno, MIN(startime) AS starttime FROM wicdishdr WHERE (scn ='" + scn + "') " +
                "and workshift <>'0' and craneno='K3' GROUP BY scn,workshift,craneno order by starttime) st on s.scn=st.scn " +
                "LEFT OUTER JOIN (SELECT TOP 1 scn, workshift, craneno, MAX(endtime) AS endtime FROM wicdishdr WHERE (scn ='" + scn + "') and workshift <>'0' " +
                "and craneno='K3' GROUP BY scn,workshift,craneno order by endtime desc) et on s.scn=et.scn";
            bResult = OpenTable("grossworktimeC3", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Sums working minutes and 20- and 40-ft moves per operator and workshift on crane K1 for
        /// one scn. For each header refno and operator, it takes WIC rows with the same scn, refno
        /// and operator, counts each size, and measures the minutes between the first and last
        /// datepick. The outer query adds these per operator and shift, carrying the name joined
        /// from craneOperator.
        /// </summary>
        public bool OpenWicOprtActC1ByCranes(string scn)//Grossworktime-full crane1
        {
            scn = EscapeSql(scn);
            bool bResult = false;
            // Example: an operator with two K1 headers in one shift, of 40 and 25 minutes with 10
            // and 5 twenty-foot moves, gets workmins 65 and c20 15. DISTINCT drops header rows
            // that are identical in every selected column, so duplicated headers are not summed
            // twice. A header without WIC picks has NULL minutes, which SUM skips, and workmins
            // reads 0 only when all of that group's minutes are NULL.
            string Query = "select scn, craneno, craneoptr, oprtname, workshift, isnull(sum(workmins), 0) as workmins, sum(c20) as c20, sum(c40) as c40 from " +
                "(Select distinct h.refno, h.scn, h.craneno, h.craneoptr, o.Name as oprtname, h.workshift, " +
                "i.StartTime as starttime, i.EndTime as endtime, datediff([Minute], i.StartTime, i.EndTime) as workmins, " +
                "isnull(i.[20], 0) as c20, isnull(i.[40], 0) as c40 " +
                "FROM wicdishdr h left JOIN " +
                "(Select g.refno, g.craneoptr, g.scn, t.StartTime, t.EndTime, i.[20], v.[40] " +
                "FROM (Select scn, refno, craneoptr FROM wicdishdr GROUP BY scn, refno, craneoptr) g " +
                "LEFT OUTER JOIN (Select scn, refno, craneoprt, COUNT(*) AS '20' FROM WIC Where size = 20 and refno<>'' GROUP BY scn, refno, craneoprt) i " +
                "ON g.scn = i.scn and g.craneoptr=i.craneoprt and g.refno=i.refno " +
                "LEFT OUTER JOIN (Select scn, refno, craneoprt, COUNT(*) AS '40' FROM WIC WHERE size = 40 and refno<>'' GROUP BY scn, refno, craneoprt) v " +
                "ON g.scn = v.scn and g.craneoptr=v.craneoprt and g.refno=v.refno " +
                "LEFT OUTER JOIN (Select scn, refno, craneoprt, MIN(datepick) AS StartTime, MAX(datepick) AS EndTime FROM WIC " +
                "GROUP BY scn, refno, craneoprt) t ON g.scn = t.scn and g.craneoptr=t.craneoprt and g.refno=t.refno) i " +
                "ON i.scn = h.scn and i.craneoptr=h.craneoptr and i.refno=h.refno " +
                "LEFT OUTER JOIN craneOperator o ON h.craneoptr = o.code " +
                "Where  h.scn='" + scn + "' and h.craneno='K1') derivedtbl group by scn, craneno, craneoptr, oprtname, workshift ";
            bResult = OpenTable("oprtactC1", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// K2 copy of OpenWicOprtActC1ByCranes, differing only in the crane test and the oprtactC2
        /// table name.
        /// </summary>
        public bool OpenWicOprtActC2ByCranes(string scn)//Grossworktime-full crane2
        {
            scn = EscapeSql(scn);
            bool bResult = false;
            string Query = "select scn, craneno, craneoptr, oprtname, workshift, isnull(sum(workmins), 0) as workmins, sum(c20) as c20, sum(c40) as c40 from " +
                "(Select distinct h.refno, h.scn, h.craneno, h.craneoptr, o.Name as oprtname, h.workshift, " +
                "i.StartTime as starttime, i.EndTime as endtime, datediff([Minute], i.StartTime, i.EndTime) as workmins, " +
                "isnull(i.[20], 0) as c20, isnull(i.[40], 0) as c40 " +
                "FROM wicdishdr h left JOIN " +
                "(Select g.refno, g.craneoptr, g.scn, t.StartTime, t.EndTime, i.[20], v.[40] " +
                "FROM (Select scn, refno, craneoptr FROM wicdishdr GROUP BY scn, refno, craneoptr) g " +
                "LEFT OUTER JOIN (Select scn, refno, craneoprt, COUNT(*) AS '20' FROM WIC Where size = 20 and refno<>'' GROUP BY scn, refno, craneoprt) i " +
                "ON g.scn = i.scn and g.craneoptr=i.craneoprt and g.refno=i.refno " +
                "LEFT OUTER JOIN (Select scn, refno, craneoprt, COUNT(*) AS '40' FROM WIC WHERE size = 40 and refno<>'' GROUP BY scn, refno, craneoprt) v " +
                "ON g.scn = v.scn and g.craneoptr=v.craneoprt and g.refno=v.refno " +
                "LEFT OUTER JOIN (Select scn, refno, craneoprt, MIN(datepick) AS StartTime, MAX(datepick) AS EndTime FROM WIC " +
                "GROUP BY scn, refno, craneoprt) t ON g.scn = t.scn and g.craneoptr=t.craneoprt and g.refno=t.refno) i " +
                "ON i.scn = h.scn and i.craneoptr=h.craneoptr and i.refno=h.refno " +
                "LEFT OUTER JOIN craneOperator o ON h.craneoptr = o.code " +
                "Where  h.scn='" + scn + "' and h.craneno='K2') derivedtbl group by scn, craneno, craneoptr, oprtname, workshift ";
            bResult = OpenTable("oprtactC2", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// K3 copy, filling oprtactC3; the grouping, the minute sums and the NULL-minute rule are
        /// the same as for K1.
        /// </summary>
        public bool OpenWicOprtActC3ByCranes(string scn)//Grossworktime-full crane3
        {
            scn = EscapeSql(scn);
            bool bResult = false;
            string Query = "select scn, craneno, craneoptr, oprtname, workshift, isnull(sum(workmins), 0) as workmins, sum(c20) as c20, sum(c40) as c40 from " +
                "(Select distinct h.refno, h.scn, h.craneno, h.craneoptr, o.Name as oprtname, h.workshift, " +
                "i.StartTime as starttime, i.EndTime as endtime, datediff([Minute], i.StartTime, i.EndTime) as workmins, " +
                "isnull(i.[20], 0) as c20, isnull(i.[40], 0) as c40 " +
                "FROM wicdishdr h left JOIN " +
                "(Select g.refno, g.craneoptr, g.scn, t.StartTime, t.EndTime, i.[20], v.[40] " +
                "FROM (Select scn, refno, craneoptr FROM wicdishdr GROUP BY scn, refno, craneoptr) g " +
                "LEFT OUTER JOIN (Select scn, refno, craneoprt, COUNT(*) AS '20' FROM WIC Where size = 20 and refno<>'' GROUP BY scn, refno, craneoprt) i " +
                "ON g.scn = i.scn and g.craneoptr=i.craneoprt and g.refno=i.refno " +
                "LEFT OUTER JOIN (Select scn, refno, craneoprt, COUNT(*) AS '40' FROM WIC WHERE size = 40 and refno<>'' GROUP BY scn, refno, craneoprt) v " +
                "ON g.scn = v.scn and g.craneoptr=v.craneoprt and g.refno=v.refno " +
                "LEFT OUTER JOIN (Select scn, refno, craneoprt, MIN(datepick) AS StartTime, MAX(datepick) AS EndTime FROM WIC " +
                "GROUP BY scn, refno, craneoprt) t ON g.scn = t.scn and g.craneoptr=t.craneoprt and g.refno=t.refno) i " +
                "ON i.scn = h.scn and i.craneoptr=h.craneoptr and i.refno=h.refno " +
                "LEFT OUTER JOIN craneOperator o ON h.craneoptr = o.code " +
                "Where  h.scn='" + scn + "' and h.craneno='K3') derivedtbl group by scn, craneno, craneoptr, oprtname, workshift ";
            bResult = OpenTable("oprtactC3", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Lists every wicDelay row of one scn, with its duration in minutes placed under the crane
        /// of its header. hc1, hc2 and hc3 each join delays to wicdishdr on scn and refno and keep
        /// only K1, K2 or K3 headers. A delay from 10:00 to 10:45 whose refno belongs to a K2
        /// header gets crane2 'K2' and WorkMinC2 45, while the K1 and K3 columns show NULL crane
        /// and 0 minutes.
        /// </summary>
        public bool OpenWicDelayByCranes(string scn)//delay (gross and net worktime)
        {
            scn = EscapeSql(scn);
            bool bResult = false;

            // If a refno has headers on several cranes, one delay row can carry minutes in more
            // than one column. If a refno has several headers on the same crane, that subquery
            // returns several rows and the delay appears more than once.
            string Query = "SELECT d.Refno, d.scn, d.code, d.[desc], hc1.craneno as crane1, isnull(hc1.WorkMinC1, 0) as WorkMinC1, hc2.craneno as crane2, isnull(hc2.WorkMinC2, 0) as WorkMinC2, " +
                "hc3.craneno as crane3, isnull(hc3.WorkMinC3, 0) as WorkMinC3 " +
                "FROM wicDelay d left outer join (select d.scn, d.refno, d.starttime, d.endtime, DATEDIFF([minute], d.starttime, d.endtime) AS WorkMinC1, h.craneno " +
                "from wicdelay d left outer join wicdishdr h on d.scn=h.scn and d.refno=h.refno where d.scn='" + scn + "' and h.craneno='K1') hc1 " +
                "on d.scn=hc1.scn and d.refno=hc1.refno " +
                "left outer join (select d.scn, d.refno, d.starttime, d.endtime, DATEDIFF([minute], d.starttime, d.endtime) AS WorkMinC2, h.craneno " +
                "from wicdelay d left outer join wicdishdr h on d.scn=h.scn and d.refno=h.refno where d.scn='" + scn + "' and h.craneno='K2') hc2 " +
                "on d.scn=hc2.scn and d.refno=hc2.refno " +
                "left outer join (select d.scn, d.refno, d.starttime, d.endtime, DATEDIFF([minute], d.starttime, d.endtime) AS WorkMinC3, h.craneno " +
                "from wicdelay d left outer join wicdishdr h on d.scn=h.scn and d.refno=h.refno where d.scn='" + scn + "' and h.craneno='K3') hc3 " +
                "on d.scn=hc3.scn and d.refno=hc3.refno where d.scn='" + scn + "' ";

            bResult = OpenTable("delay_cranes", Query, ref dsUser);
            // An scn without delays produces no rows, so one row labelled No Delay, with empty
            // codes and zero minutes, is added for the report to display.
            if (dsUser.Tables["delay_cranes"].Rows.Count <= 0)
            {
                DataRow dr = dsUser.Tables["delay_cranes"].NewRow();
                dr["refno"] = "";
                dr["scn"] = "";
                dr["code"] = "";
                dr["desc"] = "No Delay";
                dr["crane1"] = "";
                dr["crane2"] = "";
                dr["crane3"] = "";
                dr["WorkMinC1"] = 0;
                dr["WorkMinC2"] = 0;
                dr["WorkMinC3"] = 0;
                dsUser.Tables["delay_cranes"].Rows.Add(dr);
            }
            return bResult;
        }
        /// <summary>
        /// Import counterpart of OpenWicTranshipExpByCranes. It counts importItem rows of the scn
        /// with transhipment = 1 into s20 and s40, puts Filter in both count subqueries (so it
        /// begins with AND) but not in the anchor, and adds the same zero row when the scn has no
        /// importItem rows.
        /// </summary>
        public bool OpenWicTranshipImpByCranes(string scn, string Filter)
        {
            scn = EscapeSql(scn);
            string Query = "SELECT a.scn, isnull(s20, 0) as s20, isnull(s40, 0) as s40 " +
                "FROM  (SELECT     SCN, COUNT(*) AS DUMMY  " +
                "FROM importItem  " +
                "WHERE scn = '" + scn + "'  GROUP BY scn) a LEFT OUTER JOIN " +
                "    (SELECT     scn, COUNT(*) AS s20 " +
                "      FROM          importItem " +
                "      WHERE      ([size] = 20) AND transhipment = 1 " + Filter + "      GROUP BY scn) a1 ON a.SCN = a1.scn LEFT OUTER JOIN " +
                "    (SELECT     scn, COUNT(*) AS s40 " +
                "      FROM          importItem " +
                "      WHERE      ([size] = 40) AND transhipment = 1 " + Filter + "      GROUP BY scn) a2 ON a.scn = a2.scn ";
            bool bResult = OpenTable("import_transship", Query, ref dsUser);
            if (dsUser.Tables["import_transship"].Rows.Count <= 0)
            {
                DataRow dr = dsUser.Tables["import_transship"].NewRow();
                dr["scn"] = scn;
                dr["s20"] = 0;
                dr["s40"] = 0;
                dsUser.Tables["import_transship"].Rows.Add(dr);
            }
            return bResult;
        }
        /// <summary>
        /// Counts WICHATCH rows per crane for one scn into totalcrane1 to totalcrane3, each
        /// defaulted to 0, while totalcranev is the constant 0. Four K1 rows and two K3 rows give
        /// 4, 0, 2 and 0. Count(scn) and Count(*) agree here, because each counted row matched the
        /// given scn and so has a non-NULL scn.
        /// </summary>
        public bool OpenWicOpenCloseHatchByCranes(string scn)
        {
            scn = EscapeSql(scn);
            string Query = "SELECT isnull(c1.totalcrane1, 0) as totalcrane1, isnull(c2.totalcrane2, 0) as totalcrane2, " +
                "isnull(c3.totalcrane3, 0) as totalcrane3, totalcranev = 0 " +
                "from (SELECT distinct scn from WICHATCH where scn='" + scn + "') a " +
                "left outer join (SELECT scn, craneno, count(scn) as totalcrane1 from WICHATCH where scn='" + scn + "' and craneno='K1' " +
                "group by scn, craneno) c1 on a.scn=c1.scn " +
                "left outer join (SELECT scn, craneno, Count(scn) as totalcrane2 from WICHATCH where scn='" + scn + "' and craneno='K2' " +
                "group by scn, craneno) c2 on a.scn=c2.scn " +
                "left outer join (SELECT scn, craneno, Count(*) as totalcrane3 from WICHATCH where scn='" + scn + "' and craneno='K3' " +
                "group by scn, craneno) c3 on a.scn=c3.scn";
            bool bResult = OpenTable("cranehatchcount", Query, ref dsUser);
            // With no WICHATCH row for the scn the distinct anchor is empty, so a row of four
            // zeros is added instead.
            if (dsUser.Tables["cranehatchcount"].Rows.Count <= 0)
            {
                DataRow dr = dsUser.Tables["cranehatchcount"].NewRow();
                dr["totalcrane1"] = 0;
                dr["totalcrane2"] = 0;
                dr["totalcrane3"] = 0;
                dr["totalcranev"] = 0;
                dsUser.Tables["cranehatchcount"].Rows.Add(dr);
            }
            return bResult;
        }
        /// <summary>
        /// Lists each distinct SCN in Wicdishdr with vsl_name, voy_no, along_site, atd and ata from
        /// the gateway master_scn, keeping only SCN values found in both. This join matches
        /// master_scn.scn_no, while the methods keyed by scn above match internal_scn.
        /// </summary>
        public bool OpenWicHdr2()//CHECKING KALAU SCN No dalam kedua2 database sama or tidak.
        {
            string Query = "SELECT distinct w.SCN,s.vsl_name, s.voy_no, s.along_site, s.atd,s.ata " +
                "From Wicdishdr w inner join KPCEGATEWAY?.dbo.master_scn s on (w.scn=s.scn_no) ";
            Query = Query.Replace("KPCEGATEWAY?", egatewaydb);
            bool bResult = OpenTable("Wicdishdr2", Query, ref dsUser);
            return bResult;
        }

        /// <summary>
        /// Lists contActivities rows, newest date first, with the activity description, vessel name
        /// and the short names of the ship agent and the container agent. stablesel1 'i' adds
        /// isddoc's BookRefNo and port_dest, and 'm' adds manifest's masterbl and port_load, both
        /// named Refno and PortDestini. Any other value adds neither, and the result then lacks
        /// those two columns.
        /// </summary>
        public bool OpenCGCTable(string Filter, string stablesel1, string stop1)//Loaded and Discharged Container Information (CGC)
        {
            //stablesel1 filter Booking Ref No: i=Import, m=Export
            //joined tbl ContActivities,KPCREFTABLE.dbo.ActivityCode,gateway(master_scn),,KPCREFTABLE.dbo.REF_TRADER_PROFILE,ISDDoc, Manifest.
            //ORDER BY: date as DateInOut*
            string Query = "";
            string Query1 = "";
            string Query2 = "";
            Query = "SELECT  a.scn,s.vsl_name,a.containerno,a.cylocation,a.[date], " +
                  "a.activity + '-'+ c.Description AS Expr1, " +
                 "a.[size], a.contStatus, a.operator, t1.Short_name,t2.short_name, a.remark";
            // The column text added here and the join added below must agree: Refno refers to
            // alias d or e, which exists only once its join has been appended.
            if (stablesel1 == "i") Query += " , d.BookRefNo as Refno, d.port_dest as PortDestini ";
            if (stablesel1 == "m") Query += " , e.masterbl as Refno, e.port_load as PortDestini ";
            Query += " , a.cycleno " +
                "FROM  contActivities a " +
                "INNER JOIN KPCREFTABLE.dbo.ActivityCode c ON a.activity = c.Code " +
                "LEFT OUTER JOIN KPCEGATEWAY?.dbo.master_scn s ON a.scn = s.internal_scn " +
                "LEFT OUTER JOIN KPCREFTABLE.dbo.REF_TRADER_PROFILE t1 ON a.shipAgent = t1.trader_code " +
                "LEFT OUTER JOIN KPCREFTABLE.dbo.REF_TRADER_PROFILE t2 ON a.contAgent = t2.trader_code ";
            if (stablesel1 == "i") Query1 = "LEFT OUTER JOIN isddoc d ON a.scn = d.scn and a.containerno = d.containerno  ";
            if (stablesel1 == "m") Query2 = " LEFT OUTER JOIN manifest e ON a.scn = e.scn and a.containerno = e.containerno  ";
            // At most one of Query1 and Query2 is non-empty, since stablesel1 holds one value.
            // Filter follows the last join and comes before ORDER BY, so a non-empty Filter
            // carries its own WHERE and can test a, c, s, t1, t2 and, for 'i' or 'm', d or e.
            Query = Query + Query1 + Query2 + Filter + " ORDER BY a.[date] DESC";

            Query = Query.Replace("KPCEGATEWAY?", egatewaydb);
            bool bResult = OpenTable("CGCLIST", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Fills tblCGCReport with the same contActivities, ActivityCode and gateway joins as
        /// OpenCGCTable, but with fewer, renamed columns: no agents, no remark and no trader joins,
        /// and the container type is added. The 'i' and 'm' choices for stablesel1 behave as in
        /// OpenCGCTable.
        /// </summary>
        public bool LoadContActvityTb(string Filter, string stablesel1, string stop1)//Tab CGC(btncgc),Report UI ()(btncgcrep)
        {
            //stablesel1 filter Booking Ref No: i=Import, m=Export
            //joined tbl ContActivities,KPCREFTABLE.dbo.ActivityCode,gateway(master_scn),ISDDoc, Manifest.
            //ORDER BY: a.[date] as DateInOut*
            string Query = "";
            string Query1 = "";
            string Query2 = "";
            // SizeStatus joins the trimmed size, an apostrophe and a space, and the trimmed
            // status: the SQL literal ''' ' is a quote followed by a space, so size '20 ' and
            // status 'FCL' give 20' FCL. A NULL size or status makes the whole value NULL.
            Query = "SELECT  a.scn as SCN,s.vsl_name as VesselNm,a.containerno as ContNo,a.cylocation as LocYard, a.[date] as DateInOut, " +
                "a.activity + '-'+ c.Description as Activity, " +
                "rtrim(a.size)+ ''' ' + rtrim(a.contStatus) as SizeStatus, a.operator as BoxOp, a.contType as Type";
            if (stablesel1 == "i") Query += "  , d.BookRefNo as Refno, d.port_dest as PortDestini ";
            if (stablesel1 == "m") Query += " , e.masterbl as Refno, e.port_load as PortDestini ";
            Query += " ,a.cycleno " +
                "FROM  contActivities a " +
                "INNER JOIN KPCREFTABLE.dbo.ActivityCode c ON a.activity = c.Code " +
                "LEFT OUTER JOIN KPCEGATEWAY?.dbo.master_scn s ON a.scn = s.internal_scn ";
            if (stablesel1 == "i") Query1 = "LEFT OUTER JOIN isddoc d ON a.scn = d.scn and a.containerno = d.containerno  ";
            if (stablesel1 == "m") Query2 = " LEFT OUTER JOIN manifest e ON a.scn = e.scn and a.containerno = e.containerno ";
            // Filter is placed directly before ORDER BY with no space between them, so a non-empty
            // Filter must end with a space. With an empty Filter, the trailing space of the join
            // text keeps the SQL valid.
            Query = Query + Query1 + Query2 + Filter + "ORDER BY a.[date] DESC ";

            Query = Query.Replace("KPCEGATEWAY?", egatewaydb);
            bool bResult = OpenTable("tblCGCReport", Query, ref dsUser);
            return bResult;
        }
        /// <summary>
        /// Sends the pending inserts, updates and deletes of the dsUser table named by TableName
        /// back to the database through ad, and returns true once Update completes without an
        /// exception.
        /// </summary>
        public bool UpdateTable(string TableName)
        {
            bool Result = false;

            try
            {
                ad.Update(dsUser, TableName);
                Result = true;
            }
            catch (Exception e)
            {
                // Any exception is caught here, including an unknown table name, a missing adapter
                // command or a concurrency failure. Its message goes to SetErrorMsg and false is
                // returned, so callers read SetErrorMsg for the cause.
                SetErrorMsg = e.Message;
            }

            return Result;
        }
    } //END OF ReportSql Class
}//END OF SolvoRio.SyriTia.Report NAMESPACE
