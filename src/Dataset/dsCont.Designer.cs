namespace SolvoRio.SyriTia.Report.Dataset {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsCont : global::System.Data.DataSet
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["contprofile"] != null)) {
                    base.Tables.Add(new contprofileDataTable(ds.Tables["contprofile"]));
                }
                if ((ds.Tables["extraMoveHdr"] != null)) {
                    base.Tables.Add(new extraMoveHdrDataTable(ds.Tables["extraMoveHdr"]));
                }
                if ((ds.Tables["extraMoveItm"] != null)) {
                    base.Tables.Add(new extraMoveItmDataTable(ds.Tables["extraMoveItm"]));
                }
                if ((ds.Tables["gatePassHdr"] != null)) {
                    base.Tables.Add(new gatePassHdrDataTable(ds.Tables["gatePassHdr"]));
                }
                if ((ds.Tables["discSeqHdr"] != null)) {
                    base.Tables.Add(new discSeqHdrDataTable(ds.Tables["discSeqHdr"]));
                }
                if ((ds.Tables["discSeqItm"] != null)) {
                    base.Tables.Add(new discSeqItmDataTable(ds.Tables["discSeqItm"]));
                }
                if ((ds.Tables["loadSeqHdr"] != null)) {
                    base.Tables.Add(new loadSeqHdrDataTable(ds.Tables["loadSeqHdr"]));
                }
                if ((ds.Tables["loadSeqItm"] != null)) {
                    base.Tables.Add(new loadSeqItmDataTable(ds.Tables["loadSeqItm"]));
                }
                if ((ds.Tables["contActivityHdr"] != null)) {
                    base.Tables.Add(new contActivityHdrDataTable(ds.Tables["contActivityHdr"]));
                }
                if ((ds.Tables["contActivityItm"] != null)) {
                    base.Tables.Add(new contActivityItmDataTable(ds.Tables["contActivityItm"]));
                }
                if ((ds.Tables["contYardHdr"] != null)) {
                    base.Tables.Add(new contYardHdrDataTable(ds.Tables["contYardHdr"]));
                }
                if ((ds.Tables["contYardItm"] != null)) {
                    base.Tables.Add(new contYardItmDataTable(ds.Tables["contYardItm"]));
                }
                if ((ds.Tables["gateInOut"] != null)) {
                    base.Tables.Add(new gateInOutDataTable(ds.Tables["gateInOut"]));
                }
                if ((ds.Tables["contImport"] != null)) {
                    base.Tables.Add(new contImportDataTable(ds.Tables["contImport"]));
                }
                if ((ds.Tables["inwardManifest"] != null)) {
                    base.Tables.Add(new inwardManifestDataTable(ds.Tables["inwardManifest"]));
                }
                if ((ds.Tables["SKIMatch"] != null)) {
                    base.Tables.Add(new SKIMatchDataTable(ds.Tables["SKIMatch"]));
                }
                if ((ds.Tables["SKIPlanLoc"] != null)) {
                    base.Tables.Add(new SKIPlanLocDataTable(ds.Tables["SKIPlanLoc"]));
                }
                if ((ds.Tables["SKIYardLoc"] != null)) {
                    base.Tables.Add(new SKIYardLocDataTable(ds.Tables["SKIYardLoc"]));
                }
                if ((ds.Tables["contExport"] != null)) {
                    base.Tables.Add(new contExportDataTable(ds.Tables["contExport"]));
                }
                if ((ds.Tables["SKELoadStatus"] != null)) {
                    base.Tables.Add(new SKELoadStatusDataTable(ds.Tables["SKELoadStatus"]));
                }
                if ((ds.Tables["CONTAINERLIST"] != null)) {
                    base.Tables.Add(new CONTAINERLISTDataTable(ds.Tables["CONTAINERLIST"]));
                }
                if ((ds.Tables["CONTINBAY"] != null)) {
                    base.Tables.Add(new CONTINBAYDataTable(ds.Tables["CONTINBAY"]));
                }
                if ((ds.Tables["WICLIST"] != null)) {
                    base.Tables.Add(new WICLISTDataTable(ds.Tables["WICLIST"]));
                }
                if ((ds.Tables["GATEPASS"] != null)) {
                    base.Tables.Add(new GATEPASSDataTable(ds.Tables["GATEPASS"]));
                }
                if ((ds.Tables["ContSum"] != null)) {
                    base.Tables.Add(new ContSumDataTable(ds.Tables["ContSum"]));
                }
                if ((ds.Tables["contGpUpdLoc"] != null)) {
                    base.Tables.Add(new contGpUpdLocDataTable(ds.Tables["contGpUpdLoc"]));
                }
                if ((ds.Tables["contSKIUpdLoc"] != null)) {
                    base.Tables.Add(new contSKIUpdLocDataTable(ds.Tables["contSKIUpdLoc"]));
                }
                if ((ds.Tables["MasterBL"] != null)) {
                    base.Tables.Add(new MasterBLDataTable(ds.Tables["MasterBL"]));
                }
                if ((ds.Tables["ContainerSize"] != null)) {
                    base.Tables.Add(new ContainerSizeDataTable(ds.Tables["ContainerSize"]));
                }
                if ((ds.Tables["ContainerNo"] != null)) {
                    base.Tables.Add(new ContainerNoDataTable(ds.Tables["ContainerNo"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tablecontprofile = ((contprofileDataTable)(base.Tables["contprofile"]));
            if ((initTable == true)) {
                if ((this.tablecontprofile != null)) {
                    this.tablecontprofile.InitVars();
                }
            }
            this.tableextraMoveHdr = ((extraMoveHdrDataTable)(base.Tables["extraMoveHdr"]));
            if ((initTable == true)) {
                if ((this.tableextraMoveHdr != null)) {
                    this.tableextraMoveHdr.InitVars();
                }
            }
            this.tableextraMoveItm = ((extraMoveItmDataTable)(base.Tables["extraMoveItm"]));
            if ((initTable == true)) {
                if ((this.tableextraMoveItm != null)) {
                    this.tableextraMoveItm.InitVars();
                }
            }
            this.tablegatePassHdr = ((gatePassHdrDataTable)(base.Tables["gatePassHdr"]));
            if ((initTable == true)) {
                if ((this.tablegatePassHdr != null)) {
                    this.tablegatePassHdr.InitVars();
                }
            }
            this.tablediscSeqHdr = ((discSeqHdrDataTable)(base.Tables["discSeqHdr"]));
            if ((initTable == true)) {
                if ((this.tablediscSeqHdr != null)) {
                    this.tablediscSeqHdr.InitVars();
                }
            }
            this.tablediscSeqItm = ((discSeqItmDataTable)(base.Tables["discSeqItm"]));
            if ((initTable == true)) {
                if ((this.tablediscSeqItm != null)) {
                    this.tablediscSeqItm.InitVars();
                }
            }
            this.tableloadSeqHdr = ((loadSeqHdrDataTable)(base.Tables["loadSeqHdr"]));
            if ((initTable == true)) {
                if ((this.tableloadSeqHdr != null)) {
                    this.tableloadSeqHdr.InitVars();
                }
            }
            this.tableloadSeqItm = ((loadSeqItmDataTable)(base.Tables["loadSeqItm"]));
            if ((initTable == true)) {
                if ((this.tableloadSeqItm != null)) {
                    this.tableloadSeqItm.InitVars();
                }
            }
            this.tablecontActivityHdr = ((contActivityHdrDataTable)(base.Tables["contActivityHdr"]));
            if ((initTable == true)) {
                if ((this.tablecontActivityHdr != null)) {
                    this.tablecontActivityHdr.InitVars();
                }
            }
            this.tablecontActivityItm = ((contActivityItmDataTable)(base.Tables["contActivityItm"]));
            if ((initTable == true)) {
                if ((this.tablecontActivityItm != null)) {
                    this.tablecontActivityItm.InitVars();
                }
            }
            this.tablecontYardHdr = ((contYardHdrDataTable)(base.Tables["contYardHdr"]));
            if ((initTable == true)) {
                if ((this.tablecontYardHdr != null)) {
                    this.tablecontYardHdr.InitVars();
                }
            }
            this.tablecontYardItm = ((contYardItmDataTable)(base.Tables["contYardItm"]));
            if ((initTable == true)) {
                if ((this.tablecontYardItm != null)) {
                    this.tablecontYardItm.InitVars();
                }
            }
            this.tablegateInOut = ((gateInOutDataTable)(base.Tables["gateInOut"]));
            if ((initTable == true)) {
                if ((this.tablegateInOut != null)) {
                    this.tablegateInOut.InitVars();
                }
            }
            this.tablecontImport = ((contImportDataTable)(base.Tables["contImport"]));
            if ((initTable == true)) {
                if ((this.tablecontImport != null)) {
                    this.tablecontImport.InitVars();
                }
            }
            this.tableinwardManifest = ((inwardManifestDataTable)(base.Tables["inwardManifest"]));
            if ((initTable == true)) {
                if ((this.tableinwardManifest != null)) {
                    this.tableinwardManifest.InitVars();
                }
            }
            this.tableSKIMatch = ((SKIMatchDataTable)(base.Tables["SKIMatch"]));
            if ((initTable == true)) {
                if ((this.tableSKIMatch != null)) {
                    this.tableSKIMatch.InitVars();
                }
            }
            this.tableSKIPlanLoc = ((SKIPlanLocDataTable)(base.Tables["SKIPlanLoc"]));
            if ((initTable == true)) {
                if ((this.tableSKIPlanLoc != null)) {
                    this.tableSKIPlanLoc.InitVars();
                }
            }
            this.tableSKIYardLoc = ((SKIYardLocDataTable)(base.Tables["SKIYardLoc"]));
            if ((initTable == true)) {
                if ((this.tableSKIYardLoc != null)) {
                    this.tableSKIYardLoc.InitVars();
                }
            }
            this.tablecontExport = ((contExportDataTable)(base.Tables["contExport"]));
            if ((initTable == true)) {
                if ((this.tablecontExport != null)) {
                    this.tablecontExport.InitVars();
                }
            }
            this.tableSKELoadStatus = ((SKELoadStatusDataTable)(base.Tables["SKELoadStatus"]));
            if ((initTable == true)) {
                if ((this.tableSKELoadStatus != null)) {
                    this.tableSKELoadStatus.InitVars();
                }
            }
            this.tableCONTAINERLIST = ((CONTAINERLISTDataTable)(base.Tables["CONTAINERLIST"]));
            if ((initTable == true)) {
                if ((this.tableCONTAINERLIST != null)) {
                    this.tableCONTAINERLIST.InitVars();
                }
            }
            this.tableCONTINBAY = ((CONTINBAYDataTable)(base.Tables["CONTINBAY"]));
            if ((initTable == true)) {
                if ((this.tableCONTINBAY != null)) {
                    this.tableCONTINBAY.InitVars();
                }
            }
            this.tableWICLIST = ((WICLISTDataTable)(base.Tables["WICLIST"]));
            if ((initTable == true)) {
                if ((this.tableWICLIST != null)) {
                    this.tableWICLIST.InitVars();
                }
            }
            this.tableGATEPASS = ((GATEPASSDataTable)(base.Tables["GATEPASS"]));
            if ((initTable == true)) {
                if ((this.tableGATEPASS != null)) {
                    this.tableGATEPASS.InitVars();
                }
            }
            this.tableContSum = ((ContSumDataTable)(base.Tables["ContSum"]));
            if ((initTable == true)) {
                if ((this.tableContSum != null)) {
                    this.tableContSum.InitVars();
                }
            }
            this.tablecontGpUpdLoc = ((contGpUpdLocDataTable)(base.Tables["contGpUpdLoc"]));
            if ((initTable == true)) {
                if ((this.tablecontGpUpdLoc != null)) {
                    this.tablecontGpUpdLoc.InitVars();
                }
            }
            this.tablecontSKIUpdLoc = ((contSKIUpdLocDataTable)(base.Tables["contSKIUpdLoc"]));
            if ((initTable == true)) {
                if ((this.tablecontSKIUpdLoc != null)) {
                    this.tablecontSKIUpdLoc.InitVars();
                }
            }
            this.tableMasterBL = ((MasterBLDataTable)(base.Tables["MasterBL"]));
            if ((initTable == true)) {
                if ((this.tableMasterBL != null)) {
                    this.tableMasterBL.InitVars();
                }
            }
            this.tableContainerSize = ((ContainerSizeDataTable)(base.Tables["ContainerSize"]));
            if ((initTable == true)) {
                if ((this.tableContainerSize != null)) {
                    this.tableContainerSize.InitVars();
                }
            }
            this.tableContainerNo = ((ContainerNoDataTable)(base.Tables["ContainerNo"]));
            if ((initTable == true)) {
                if ((this.tableContainerNo != null)) {
                    this.tableContainerNo.InitVars();
                }
            }
            this.relationextraMoveHdrextraMoveItm = this.Relations["extraMoveHdrextraMoveItm"];
            this.relationdiscSeqHdrdiscSeqItm = this.Relations["discSeqHdrdiscSeqItm"];
            this.relationloadSeqHdrloadSeqItm = this.Relations["loadSeqHdrloadSeqItm"];
            this.relationcontActivityHdrcontActivityItm = this.Relations["contActivityHdrcontActivityItm"];
            this.relationcontYardHdrcontYardItm = this.Relations["contYardHdrcontYardItm"];
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "dsCont";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsCont.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablecontprofile = new contprofileDataTable();
            base.Tables.Add(this.tablecontprofile);
            this.tableextraMoveHdr = new extraMoveHdrDataTable();
            base.Tables.Add(this.tableextraMoveHdr);
            this.tableextraMoveItm = new extraMoveItmDataTable();
            base.Tables.Add(this.tableextraMoveItm);
            this.tablegatePassHdr = new gatePassHdrDataTable();
            base.Tables.Add(this.tablegatePassHdr);
            this.tablediscSeqHdr = new discSeqHdrDataTable();
            base.Tables.Add(this.tablediscSeqHdr);
            this.tablediscSeqItm = new discSeqItmDataTable();
            base.Tables.Add(this.tablediscSeqItm);
            this.tableloadSeqHdr = new loadSeqHdrDataTable();
            base.Tables.Add(this.tableloadSeqHdr);
            this.tableloadSeqItm = new loadSeqItmDataTable();
            base.Tables.Add(this.tableloadSeqItm);
            this.tablecontActivityHdr = new contActivityHdrDataTable();
            base.Tables.Add(this.tablecontActivityHdr);
            this.tablecontActivityItm = new contActivityItmDataTable();
            base.Tables.Add(this.tablecontActivityItm);
            this.tablecontYardHdr = new contYardHdrDataTable();
            base.Tables.Add(this.tablecontYardHdr);
            this.tablecontYardItm = new contYardItmDataTable();
            base.Tables.Add(this.tablecontYardItm);
            this.tablegateInOut = new gateInOutDataTable();
            base.Tables.Add(this.tablegateInOut);
            this.tablecontImport = new contImportDataTable();
            base.Tables.Add(this.tablecontImport);
            this.tableinwardManifest = new inwardManifestDataTable();
            base.Tables.Add(this.tableinwardManifest);
            this.tableSKIMatch = new SKIMatchDataTable();
            base.Tables.Add(this.tableSKIMatch);
            this.tableSKIPlanLoc = new SKIPlanLocDataTable();
            base.Tables.Add(this.tableSKIPlanLoc);
            this.tableSKIYardLoc = new SKIYardLocDataTable();
            base.Tables.Add(this.tableSKIYardLoc);
            this.tablecontExport = new contExportDataTable();
            base.Tables.Add(this.tablecontExport);
            this.tableSKELoadStatus = new SKELoadStatusDataTable();
            base.Tables.Add(this.tableSKELoadStatus);
            this.tableCONTAINERLIST = new CONTAINERLISTDataTable();
            base.Tables.Add(this.tableCONTAINERLIST);
            this.tableCONTINBAY = new CONTINBAYDataTable();
            base.Tables.Add(this.tableCONTINBAY);
            this.tableWICLIST = new WICLISTDataTable();
            base.Tables.Add(this.tableWICLIST);
            this.tableGATEPASS = new GATEPASSDataTable();
            base.Tables.Add(this.tableGATEPASS);
            this.tableContSum = new ContSumDataTable();
            base.Tables.Add(this.tableContSum);
            this.tablecontGpUpdLoc = new contGpUpdLocDataTable();
            base.Tables.Add(this.tablecontGpUpdLoc);
            this.tablecontSKIUpdLoc = new contSKIUpdLocDataTable();
            base.Tables.Add(this.tablecontSKIUpdLoc);
            this.tableMasterBL = new MasterBLDataTable();
            base.Tables.Add(this.tableMasterBL);
            this.tableContainerSize = new ContainerSizeDataTable();
            base.Tables.Add(this.tableContainerSize);
            this.tableContainerNo = new ContainerNoDataTable();
            base.Tables.Add(this.tableContainerNo);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("extraMoveHdrextraMoveItm", new global::System.Data.DataColumn[] {
                        this.tableextraMoveHdr.refNoColumn,
                        this.tableextraMoveHdr.SCNColumn}, new global::System.Data.DataColumn[] {
                        this.tableextraMoveItm.refNoColumn,
                        this.tableextraMoveItm.SCNColumn});
            this.tableextraMoveItm.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("discSeqHdrdiscSeqItm", new global::System.Data.DataColumn[] {
                        this.tablediscSeqHdr.SCNColumn}, new global::System.Data.DataColumn[] {
                        this.tablediscSeqItm.SCNColumn});
            this.tablediscSeqItm.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("loadSeqHdrloadSeqItm", new global::System.Data.DataColumn[] {
                        this.tableloadSeqHdr.SCNColumn}, new global::System.Data.DataColumn[] {
                        this.tableloadSeqItm.SCNColumn});
            this.tableloadSeqItm.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("contActivityHdrcontActivityItm", new global::System.Data.DataColumn[] {
                        this.tablecontActivityHdr.SCNColumn,
                        this.tablecontActivityHdr.contNoColumn}, new global::System.Data.DataColumn[] {
                        this.tablecontActivityItm.SCNColumn,
                        this.tablecontActivityItm.contNoColumn});
            this.tablecontActivityItm.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("contYardHdrcontYardItm", new global::System.Data.DataColumn[] {
                        this.tablecontYardHdr.SCNColumn}, new global::System.Data.DataColumn[] {
                        this.tablecontYardItm.SCNColumn});
            this.tablecontYardItm.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationextraMoveHdrextraMoveItm = new global::System.Data.DataRelation("extraMoveHdrextraMoveItm", new global::System.Data.DataColumn[] {
                        this.tableextraMoveHdr.refNoColumn,
                        this.tableextraMoveHdr.SCNColumn}, new global::System.Data.DataColumn[] {
                        this.tableextraMoveItm.refNoColumn,
                        this.tableextraMoveItm.SCNColumn}, false);
            this.Relations.Add(this.relationextraMoveHdrextraMoveItm);
            this.relationdiscSeqHdrdiscSeqItm = new global::System.Data.DataRelation("discSeqHdrdiscSeqItm", new global::System.Data.DataColumn[] {
                        this.tablediscSeqHdr.SCNColumn}, new global::System.Data.DataColumn[] {
                        this.tablediscSeqItm.SCNColumn}, false);
            this.Relations.Add(this.relationdiscSeqHdrdiscSeqItm);
            this.relationloadSeqHdrloadSeqItm = new global::System.Data.DataRelation("loadSeqHdrloadSeqItm", new global::System.Data.DataColumn[] {
                        this.tableloadSeqHdr.SCNColumn}, new global::System.Data.DataColumn[] {
                        this.tableloadSeqItm.SCNColumn}, false);
            this.Relations.Add(this.relationloadSeqHdrloadSeqItm);
            this.relationcontActivityHdrcontActivityItm = new global::System.Data.DataRelation("contActivityHdrcontActivityItm", new global::System.Data.DataColumn[] {
                        this.tablecontActivityHdr.SCNColumn,
                        this.tablecontActivityHdr.contNoColumn}, new global::System.Data.DataColumn[] {
                        this.tablecontActivityItm.SCNColumn,
                        this.tablecontActivityItm.contNoColumn}, false);
            this.Relations.Add(this.relationcontActivityHdrcontActivityItm);
            this.relationcontYardHdrcontYardItm = new global::System.Data.DataRelation("contYardHdrcontYardItm", new global::System.Data.DataColumn[] {
                        this.tablecontYardHdr.SCNColumn}, new global::System.Data.DataColumn[] {
                        this.tablecontYardItm.SCNColumn}, false);
            this.Relations.Add(this.relationcontYardHdrcontYardItm);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializecontprofile() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeextraMoveHdr() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeextraMoveItm() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializegatePassHdr() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializediscSeqHdr() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializediscSeqItm() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeloadSeqHdr() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeloadSeqItm() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializecontActivityHdr() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializecontActivityItm() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializecontYardHdr() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializecontYardItm() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializegateInOut() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializecontImport() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeinwardManifest() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeSKIMatch() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeSKIPlanLoc() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeSKIYardLoc() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializecontExport() {
            return false;
        }
    }
}
