/*
 * Defines a typed DataSet of report tables in which every nested table class derives from
 * dsContDataTable. That base names the table and adds each listed column as a string column. When
 * it is given an existing table, it also copies that table's case, locale, XML namespace, prefix
 * and capacity settings. The header/item pairs (extraMove, discSeq, loadSeq, contActivity,
 * contYard) declare the same key column names on both sides, and the dataset keeps one
 * DataRelation field per pair. Tables that list no column names start with no columns, so any
 * columns they get must be added by whatever fills or builds them.
 */
using System.Data;

namespace SolvoRio.SyriTia.Report.Dataset {
    
    /// <summary>
    /// The rest of dsCont beside dsCont.Designer.cs: its constructor, fields and table classes.
    /// </summary>
    public partial class dsCont {
        /// <summary>
        /// Each field holds one instance of a nested table type below. None of these declarations
        /// has an initializer, so a field stays null until something assigns it.
        /// </summary>
        private contprofileDataTable tablecontprofile;
        private extraMoveHdrDataTable tableextraMoveHdr;
        private extraMoveItmDataTable tableextraMoveItm;
        private gatePassHdrDataTable tablegatePassHdr;
        private discSeqHdrDataTable tablediscSeqHdr;
        private discSeqItmDataTable tablediscSeqItm;
        private loadSeqHdrDataTable tableloadSeqHdr;
        private loadSeqItmDataTable tableloadSeqItm;
        private contActivityHdrDataTable tablecontActivityHdr;
        private contActivityItmDataTable tablecontActivityItm;
        private contYardHdrDataTable tablecontYardHdr;
        private contYardItmDataTable tablecontYardItm;
        private gateInOutDataTable tablegateInOut;
        private contImportDataTable tablecontImport;
        private inwardManifestDataTable tableinwardManifest;
        private SKIMatchDataTable tableSKIMatch;
        private SKIPlanLocDataTable tableSKIPlanLoc;
        private SKIYardLocDataTable tableSKIYardLoc;
        private contExportDataTable tablecontExport;
        private SKELoadStatusDataTable tableSKELoadStatus;
        private CONTAINERLISTDataTable tableCONTAINERLIST;
        private CONTINBAYDataTable tableCONTINBAY;
        private WICLISTDataTable tableWICLIST;
        private GATEPASSDataTable tableGATEPASS;
        private ContSumDataTable tableContSum;
        private contGpUpdLocDataTable tablecontGpUpdLoc;
        private contSKIUpdLocDataTable tablecontSKIUpdLoc;
        private MasterBLDataTable tableMasterBL;
        private ContainerSizeDataTable tableContainerSize;
        private ContainerNoDataTable tableContainerNo;
        /// <summary>
        /// There are five relation fields, one for each header/item pair. Both tables in a pair
        /// declare the same key columns: SCN for every pair, plus refNo for extraMove and contNo
        /// for contActivity. Those are the columns such a relation can join on.
        /// </summary>
        private DataRelation relationextraMoveHdrextraMoveItm;
        private DataRelation relationdiscSeqHdrdiscSeqItm;
        private DataRelation relationloadSeqHdrloadSeqItm;
        private DataRelation relationcontActivityHdrcontActivityItm;
        private DataRelation relationcontYardHdrcontYardItm;

        /// <summary>
        /// InitClass runs between BeginInit and EndInit, so the dataset is marked as initializing
        /// while its tables and relations are set up. EndInit must follow for the dataset to leave
        /// that state.
        /// </summary>
        public dsCont() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Base of the table classes; the typed column accessors look their column up by name.
        /// </summary>
        public class dsContDataTable : DataTable {
            /// <summary>
            /// Builds a table named name. A non-null table lends only its settings, not its rows or
            /// columns. Each entry in columns becomes a string column, in the order given. For
            /// example, new extraMoveHdrDataTable() yields a table called extraMoveHdr with string
            /// columns refNo then SCN, while contprofileDataTable passes no names and gets no
            /// columns.
            /// </summary>
            internal dsContDataTable(string name, DataTable table, params string[] columns) : base(name) {
                // The public parameterless constructors pass null here, so their tables keep the
                // DataTable defaults for every setting copied below.
                if (table != null) {
                    // CaseSensitive decides whether string comparisons in Select, sorting and
                    // unique constraints treat upper and lower case as different. Copying it keeps
                    // filters on this table matching the same rows they would on the source.
                    this.CaseSensitive = table.CaseSensitive;
                    // Locale sets the culture used for those comparisons and for sorting.
                    this.Locale = table.Locale;
                    this.Namespace = table.Namespace;
                    // Namespace and Prefix only take effect when the table is written to or read
                    // from XML.
                    this.Prefix = table.Prefix;
                    // MinimumCapacity is the number of rows storage is reserved for up front; it
                    // does not cap how many rows the table can hold.
                    this.MinimumCapacity = table.MinimumCapacity;
                }
                // Columns.Add throws when the name is already in the table, so listing the same
                // name twice fails here. An empty list adds nothing.
                foreach (string column in columns) {
                    this.Columns.Add(column, typeof(string));
                }
            }

            internal void InitVars() {
            }
        }

        /// <summary>
        /// This table passes no column names, so an instance starts as a plain named DataTable with
        /// no columns, and so does every other table built the same way.
        /// </summary>
        public class contprofileDataTable : dsContDataTable {
            public contprofileDataTable() : base("contprofile", null) {
            }

            /// <summary>
            /// The internal constructors in every table class take their settings from table and
            /// create the same columns as the public one.
            /// </summary>
            internal contprofileDataTable(DataTable table) : base("contprofile", table) {
            }
        }

        /// <summary>
        /// Header table with refNo and SCN; its item table, extraMoveItm, declares the same two
        /// names in the same order.
        /// </summary>
        public class extraMoveHdrDataTable : dsContDataTable {
            public extraMoveHdrDataTable() : base("extraMoveHdr", null, "refNo", "SCN") {
            }

            internal extraMoveHdrDataTable(DataTable table) : base("extraMoveHdr", table, "refNo", "SCN") {
            }

            /// <summary>
            /// The column is looked up by name on every call, not cached. The string indexer of
            /// DataColumnCollection returns null rather than throwing when the name is absent, so a
            /// removed or renamed column gives callers null.
            /// </summary>
            internal DataColumn refNoColumn {
                get { return this.Columns["refNo"]; }
            }

            internal DataColumn SCNColumn {
                get { return this.Columns["SCN"]; }
            }
        }

        /// <summary>
        /// Item side of the extraMove pair: it has the same refNo and SCN columns as the header, so
        /// rows can be matched on both.
        /// </summary>
        public class extraMoveItmDataTable : dsContDataTable {
            public extraMoveItmDataTable() : base("extraMoveItm", null, "refNo", "SCN") {
            }

            internal extraMoveItmDataTable(DataTable table) : base("extraMoveItm", table, "refNo", "SCN") {
            }

            internal DataColumn refNoColumn {
                get { return this.Columns["refNo"]; }
            }

            internal DataColumn SCNColumn {
                get { return this.Columns["SCN"]; }
            }
        }

        public class gatePassHdrDataTable : dsContDataTable {
            public gatePassHdrDataTable() : base("gatePassHdr", null) {
            }

            internal gatePassHdrDataTable(DataTable table) : base("gatePassHdr", table) {
            }
        }

        /// <summary>
        /// The discharge sequence header and item tables each carry only SCN, the single column
        /// they share.
        /// </summary>
        public class discSeqHdrDataTable : dsContDataTable {
            public discSeqHdrDataTable() : base("discSeqHdr", null, "SCN") {
            }

            internal discSeqHdrDataTable(DataTable table) : base("discSeqHdr", table, "SCN") {
            }

            internal DataColumn SCNColumn {
                get { return this.Columns["SCN"]; }
            }
        }

        public class discSeqItmDataTable : dsContDataTable {
            public discSeqItmDataTable() : base("discSeqItm", null, "SCN") {
            }

            internal discSeqItmDataTable(DataTable table) : base("discSeqItm", table, "SCN") {
            }

            internal DataColumn SCNColumn {
                get { return this.Columns["SCN"]; }
            }
        }

        /// <summary>
        /// The load sequence pair follows the same layout as discSeq: one SCN column on each side.
        /// </summary>
        public class loadSeqHdrDataTable : dsContDataTable {
            public loadSeqHdrDataTable() : base("loadSeqHdr", null, "SCN") {
            }

            internal loadSeqHdrDataTable(DataTable table) : base("loadSeqHdr", table, "SCN") {
            }

            internal DataColumn SCNColumn {
                get { return this.Columns["SCN"]; }
            }
        }

        public class loadSeqItmDataTable : dsContDataTable {
            public loadSeqItmDataTable() : base("loadSeqItm", null, "SCN") {
            }

            internal loadSeqItmDataTable(DataTable table) : base("loadSeqItm", table, "SCN") {
            }

            internal DataColumn SCNColumn {
                get { return this.Columns["SCN"]; }
            }
        }

        /// <summary>
        /// The activity header has both SCN and contNo, and its item table repeats both, so
        /// matching can use the pair of values.
        /// </summary>
        public class contActivityHdrDataTable : dsContDataTable {
            public contActivityHdrDataTable() : base("contActivityHdr", null, "SCN", "contNo") {
            }

            internal contActivityHdrDataTable(DataTable table) : base("contActivityHdr", table, "SCN", "contNo") {
            }

            internal DataColumn SCNColumn {
                get { return this.Columns["SCN"]; }
            }

            internal DataColumn contNoColumn {
                get { return this.Columns["contNo"]; }
            }
        }

        public class contActivityItmDataTable : dsContDataTable {
            public contActivityItmDataTable() : base("contActivityItm", null, "SCN", "contNo") {
            }

            internal contActivityItmDataTable(DataTable table) : base("contActivityItm", table, "SCN", "contNo") {
            }

            internal DataColumn SCNColumn {
                get { return this.Columns["SCN"]; }
            }

            internal DataColumn contNoColumn {
                get { return this.Columns["contNo"]; }
            }
        }

        /// <summary>
        /// The yard header and item tables share only SCN.
        /// </summary>
        public class contYardHdrDataTable : dsContDataTable {
            public contYardHdrDataTable() : base("contYardHdr", null, "SCN") {
            }

            internal contYardHdrDataTable(DataTable table) : base("contYardHdr", table, "SCN") {
            }

            internal DataColumn SCNColumn {
                get { return this.Columns["SCN"]; }
            }
        }

        public class contYardItmDataTable : dsContDataTable {
            public contYardItmDataTable() : base("contYardItm", null, "SCN") {
            }

            internal contYardItmDataTable(DataTable table) : base("contYardItm", table, "SCN") {
            }

            internal DataColumn SCNColumn {
                get { return this.Columns["SCN"]; }
            }
        }

        /// <summary>
        /// gateInOut and every table after it up to ContainerNo declare no columns, just like
        /// contprofile and gatePassHdr.
        /// </summary>
        public class gateInOutDataTable : dsContDataTable {
            public gateInOutDataTable() : base("gateInOut", null) {
            }

            internal gateInOutDataTable(DataTable table) : base("gateInOut", table) {
            }
        }

        public class contImportDataTable : dsContDataTable {
            public contImportDataTable() : base("contImport", null) {
            }

            internal contImportDataTable(DataTable table) : base("contImport", table) {
            }
        }

        public class inwardManifestDataTable : dsContDataTable {
            public inwardManifestDataTable() : base("inwardManifest", null) {
            }

            internal inwardManifestDataTable(DataTable table) : base("inwardManifest", table) {
            }
        }

        public class SKIMatchDataTable : dsContDataTable {
            public SKIMatchDataTable() : base("SKIMatch", null) {
            }

            internal SKIMatchDataTable(DataTable table) : base("SKIMatch", table) {
            }
        }

        public class SKIPlanLocDataTable : dsContDataTable {
            public SKIPlanLocDataTable() : base("SKIPlanLoc", null) {
            }

            internal SKIPlanLocDataTable(DataTable table) : base("SKIPlanLoc", table) {
            }
        }

        public class SKIYardLocDataTable : dsContDataTable {
            public SKIYardLocDataTable() : base("SKIYardLoc", null) {
            }

            internal SKIYardLocDataTable(DataTable table) : base("SKIYardLoc", table) {
            }
        }

        public class contExportDataTable : dsContDataTable {
            public contExportDataTable() : base("contExport", null) {
            }

            internal contExportDataTable(DataTable table) : base("contExport", table) {
            }
        }

        public class SKELoadStatusDataTable : dsContDataTable {
            public SKELoadStatusDataTable() : base("SKELoadStatus", null) {
            }

            internal SKELoadStatusDataTable(DataTable table) : base("SKELoadStatus", table) {
            }
        }

        public class CONTAINERLISTDataTable : dsContDataTable {
            public CONTAINERLISTDataTable() : base("CONTAINERLIST", null) {
            }

            internal CONTAINERLISTDataTable(DataTable table) : base("CONTAINERLIST", table) {
            }
        }

        public class CONTINBAYDataTable : dsContDataTable {
            public CONTINBAYDataTable() : base("CONTINBAY", null) {
            }

            internal CONTINBAYDataTable(DataTable table) : base("CONTINBAY", table) {
            }
        }

        public class WICLISTDataTable : dsContDataTable {
            public WICLISTDataTable() : base("WICLIST", null) {
            }

            internal WICLISTDataTable(DataTable table) : base("WICLIST", table) {
            }
        }

        public class GATEPASSDataTable : dsContDataTable {
            public GATEPASSDataTable() : base("GATEPASS", null) {
            }

            internal GATEPASSDataTable(DataTable table) : base("GATEPASS", table) {
            }
        }

        public class ContSumDataTable : dsContDataTable {
            public ContSumDataTable() : base("ContSum", null) {
            }

            internal ContSumDataTable(DataTable table) : base("ContSum", table) {
            }
        }

        public class contGpUpdLocDataTable : dsContDataTable {
            public contGpUpdLocDataTable() : base("contGpUpdLoc", null) {
            }

            internal contGpUpdLocDataTable(DataTable table) : base("contGpUpdLoc", table) {
            }
        }

        public class contSKIUpdLocDataTable : dsContDataTable {
            public contSKIUpdLocDataTable() : base("contSKIUpdLoc", null) {
            }

            internal contSKIUpdLocDataTable(DataTable table) : base("contSKIUpdLoc", table) {
            }
        }

        public class MasterBLDataTable : dsContDataTable {
            public MasterBLDataTable() : base("MasterBL", null) {
            }

            internal MasterBLDataTable(DataTable table) : base("MasterBL", table) {
            }
        }

        public class ContainerSizeDataTable : dsContDataTable {
            public ContainerSizeDataTable() : base("ContainerSize", null) {
            }

            internal ContainerSizeDataTable(DataTable table) : base("ContainerSize", table) {
            }
        }

        public class ContainerNoDataTable : dsContDataTable {
            public ContainerNoDataTable() : base("ContainerNo", null) {
            }

            internal ContainerNoDataTable(DataTable table) : base("ContainerNo", table) {
            }
        }
    }
}
