namespace Infra.NEM {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DSEMKaMaMetryczka")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DSEMKaMaMetryczka : global::System.Data.DataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class EMKaMaDataTable : global::System.Data.TypedTableBase<EMKaMaRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CenaAktColumn {

                get {

                    return this.columnCenaAkt;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn IloRezerwColumn {

                get {

                    return this.columnIloRezerw;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn JeMiWColumn {

                get {

                    return this.columnJeMiW;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn PozVATColumn {

                get {

                    return this.columnPozVAT;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ProcVATColumn {

                get {

                    return this.columnProcVAT;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ProcAkcyzyColumn {

                get {

                    return this.columnProcAkcyzy;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn PKWiUColumn {

                get {

                    return this.columnPKWiU;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn NrKatalColumn {

                get {

                    return this.columnNrKatal;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn NormaColumn {

                get {

                    return this.columnNorma;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn GatunekColumn {

                get {

                    return this.columnGatunek;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn AktywnaKaimColumn {

                get {

                    return this.columnAktywnaKaim;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn StatusKaimColumn {

                get {

                    return this.columnStatusKaim;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OpisKaimColumn {

                get {

                    return this.columnOpisKaim;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OpisKamaColumn {

                get {

                    return this.columnOpisKama;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OpisISColumn {

                get {

                    return this.columnOpisIS;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn DataOtwKaimColumn {

                get {

                    return this.columnDataOtwKaim;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OperOtwKaimColumn {

                get {

                    return this.columnOperOtwKaim;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn DataOtwKamaColumn {

                get {

                    return this.columnDataOtwKama;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OperOtwKamaColumn {

                get {

                    return this.columnOperOtwKama;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn DataCzasColumn {

                get {

                    return this.columnDataCzas;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn OperColumn {

                get {

                    return this.columnOper;

                }

            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public EMKaMaRow this[int index] {
                get {
                    return ((EMKaMaRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event EMKaMaRowChangeEventHandler EMKaMaRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event EMKaMaRowChangeEventHandler EMKaMaRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event EMKaMaRowChangeEventHandler EMKaMaRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event EMKaMaRowChangeEventHandler EMKaMaRowDeleted;


            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddEMKaMaRow(EMKaMaRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public EMKaMaRow AddEMKaMaRow(short OkresO, string SyMag, string SyMat, short WyrCen, string NaMag, string NaMat, decimal CenaEw, string MetodaWycenyWyrCen, string MetodaWycenyCenaEw, string SyParRoAs, string NaParRoAs, string SyRoAs, string NaRoAs, string SyGrAsort, string NaGrAsort, string SyTypAs, string NaTypAs, string SyJeMi, string NaJeMi, string JeMi2, string NaJeMi2, decimal Przel2, string JeMi3, string NaJeMi3, decimal Przel3, string SyCN, string NaSkrocCN, string SyJeMiCN, string NaJeMiCN, decimal IBORR, decimal IBORRKor, decimal WBORR, decimal WBORRKor, decimal CenaWBORR, decimal CenaWBORRKor, decimal EMPrzychodIloscOgolem, decimal EMPrzychodWartoscOgolem, decimal PrzychodOgolemCena, decimal BoBoKorPrzychIlosc, decimal BoBoKorPrzychWartosc, decimal BoBoKorCena, decimal EMRozchodIloscOgolem, decimal EMRozchodWartoscOgolem, decimal RozchodOgolemCena, decimal EMStanIloAkt, decimal EMStanWartAkt, decimal CenaAkt, decimal IloRezerw, decimal JeMiW, string PozVAT, double ProcVAT, double ProcAkcyzy, string PKWiU, string NrKatal, string Norma, string Gatunek, bool AktywnaKaim, string StatusKaim, string OpisKaim, string OpisKama, string OpisIS, System.DateTime DataOtwKaim, string OperOtwKaim, System.DateTime DataOtwKama, string OperOtwKama, System.DateTime DataCzas, string Oper) {
                EMKaMaRow rowEMKaMaRow = ((EMKaMaRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        OkresO,
                        SyMag,
                        SyMat,
                        WyrCen,
                        NaMag,
                        NaMat,
                        CenaEw,
                        MetodaWycenyWyrCen,
                        MetodaWycenyCenaEw,
                        SyParRoAs,
                        NaParRoAs,
                        SyRoAs,
                        NaRoAs,
                        SyGrAsort,
                        NaGrAsort,
                        SyTypAs,
                        NaTypAs,
                        SyJeMi,
                        NaJeMi,
                        JeMi2,
                        NaJeMi2,
                        Przel2,
                        JeMi3,
                        NaJeMi3,
                        Przel3,
                        SyCN,
                        NaSkrocCN,
                        SyJeMiCN,
                        NaJeMiCN,
                        IBORR,
                        IBORRKor,
                        WBORR,
                        WBORRKor,
                        CenaWBORR,
                        CenaWBORRKor,
                        EMPrzychodIloscOgolem,
                        EMPrzychodWartoscOgolem,
                        PrzychodOgolemCena,
                        BoBoKorPrzychIlosc,
                        BoBoKorPrzychWartosc,
                        BoBoKorCena,
                        EMRozchodIloscOgolem,
                        EMRozchodWartoscOgolem,
                        RozchodOgolemCena,
                        EMStanIloAkt,
                        EMStanWartAkt,
                        CenaAkt,
                        IloRezerw,
                        JeMiW,
                        PozVAT,
                        ProcVAT,
                        ProcAkcyzy,
                        PKWiU,
                        NrKatal,
                        Norma,
                        Gatunek,
                        AktywnaKaim,
                        StatusKaim,
                        OpisKaim,
                        OpisKama,
                        OpisIS,
                        DataOtwKaim,
                        OperOtwKaim,
                        DataOtwKama,
                        OperOtwKama,
                        DataCzas,
                        Oper};
                rowEMKaMaRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowEMKaMaRow);
                return rowEMKaMaRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public EMKaMaRow FindByOkresOSyMagSyMatWyrCen(short OkresO, string SyMag, string SyMat, short WyrCen) {
                return ((EMKaMaRow)(this.Rows.Find(new object[] {
                            OkresO,
                            SyMag,
                            SyMat,
                            WyrCen})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                EMKaMaDataTable cln = ((EMKaMaDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EMKaMaDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnOkresO = base.Columns["OkresO"];
                this.columnSyMag = base.Columns["SyMag"];
                this.columnSyMat = base.Columns["SyMat"];
                this.columnWyrCen = base.Columns["WyrCen"];
                this.columnNaMag = base.Columns["NaMag"];
                this.columnNaMat = base.Columns["NaMat"];
                this.columnCenaEw = base.Columns["CenaEw"];
                this.columnMetodaWycenyWyrCen = base.Columns["MetodaWycenyWyrCen"];
                this.columnMetodaWycenyCenaEw = base.Columns["MetodaWycenyCenaEw"];
                this.columnSyParRoAs = base.Columns["SyParRoAs"];
                this.columnNaParRoAs = base.Columns["NaParRoAs"];
                this.columnSyRoAs = base.Columns["SyRoAs"];
                this.columnNaRoAs = base.Columns["NaRoAs"];
                this.columnSyGrAsort = base.Columns["SyGrAsort"];
                this.columnNaGrAsort = base.Columns["NaGrAsort"];
                this.columnSyTypAs = base.Columns["SyTypAs"];
                this.columnNaTypAs = base.Columns["NaTypAs"];
                this.columnSyJeMi = base.Columns["SyJeMi"];
                this.columnNaJeMi = base.Columns["NaJeMi"];
                this.columnJeMi2 = base.Columns["JeMi2"];
                this.columnNaJeMi2 = base.Columns["NaJeMi2"];
                this.columnPrzel2 = base.Columns["Przel2"];
                this.columnJeMi3 = base.Columns["JeMi3"];
                this.columnNaJeMi3 = base.Columns["NaJeMi3"];
                this.columnPrzel3 = base.Columns["Przel3"];
                this.columnSyCN = base.Columns["SyCN"];
                this.columnNaSkrocCN = base.Columns["NaSkrocCN"];
                this.columnSyJeMiCN = base.Columns["SyJeMiCN"];
                this.columnNaJeMiCN = base.Columns["NaJeMiCN"];
                this.columnIBORR = base.Columns["IBORR"];
                this.columnIBORRKor = base.Columns["IBORRKor"];
                this.columnWBORR = base.Columns["WBORR"];
                this.columnWBORRKor = base.Columns["WBORRKor"];
                this.columnCenaWBORR = base.Columns["CenaWBORR"];
                this.columnCenaWBORRKor = base.Columns["CenaWBORRKor"];
                this.columnEMPrzychodIloscOgolem = base.Columns["EMPrzychodIloscOgolem"];
                this.columnEMPrzychodWartoscOgolem = base.Columns["EMPrzychodWartoscOgolem"];
                this.columnPrzychodOgolemCena = base.Columns["PrzychodOgolemCena"];
                this.columnBoBoKorPrzychIlosc = base.Columns["BoBoKorPrzychIlosc"];
                this.columnBoBoKorPrzychWartosc = base.Columns["BoBoKorPrzychWartosc"];
                this.columnBoBoKorCena = base.Columns["BoBoKorCena"];
                this.columnEMRozchodIloscOgolem = base.Columns["EMRozchodIloscOgolem"];
                this.columnEMRozchodWartoscOgolem = base.Columns["EMRozchodWartoscOgolem"];
                this.columnRozchodOgolemCena = base.Columns["RozchodOgolemCena"];
                this.columnEMStanIloAkt = base.Columns["EMStanIloAkt"];
                this.columnEMStanWartAkt = base.Columns["EMStanWartAkt"];
                this.columnCenaAkt = base.Columns["CenaAkt"];
                this.columnIloRezerw = base.Columns["IloRezerw"];
                this.columnJeMiW = base.Columns["JeMiW"];
                this.columnPozVAT = base.Columns["PozVAT"];
                this.columnProcVAT = base.Columns["ProcVAT"];
                this.columnProcAkcyzy = base.Columns["ProcAkcyzy"];
                this.columnPKWiU = base.Columns["PKWiU"];
                this.columnNrKatal = base.Columns["NrKatal"];
                this.columnNorma = base.Columns["Norma"];
                this.columnGatunek = base.Columns["Gatunek"];
                this.columnAktywnaKaim = base.Columns["AktywnaKaim"];
                this.columnStatusKaim = base.Columns["StatusKaim"];
                this.columnOpisKaim = base.Columns["OpisKaim"];
                this.columnOpisKama = base.Columns["OpisKama"];
                this.columnOpisIS = base.Columns["OpisIS"];
                this.columnDataOtwKaim = base.Columns["DataOtwKaim"];
                this.columnOperOtwKaim = base.Columns["OperOtwKaim"];
                this.columnDataOtwKama = base.Columns["DataOtwKama"];
                this.columnOperOtwKama = base.Columns["OperOtwKama"];
                this.columnDataCzas = base.Columns["DataCzas"];
                this.columnOper = base.Columns["Oper"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnOkresO = new global::System.Data.DataColumn("OkresO", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOkresO);
                this.columnSyMag = new global::System.Data.DataColumn("SyMag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyMag);
                this.columnSyMat = new global::System.Data.DataColumn("SyMat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyMat);
                this.columnWyrCen = new global::System.Data.DataColumn("WyrCen", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWyrCen);
                this.columnNaMag = new global::System.Data.DataColumn("NaMag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaMag);
                this.columnNaMat = new global::System.Data.DataColumn("NaMat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaMat);
                this.columnCenaEw = new global::System.Data.DataColumn("CenaEw", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCenaEw);
                this.columnMetodaWycenyWyrCen = new global::System.Data.DataColumn("MetodaWycenyWyrCen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodaWycenyWyrCen);
                this.columnMetodaWycenyCenaEw = new global::System.Data.DataColumn("MetodaWycenyCenaEw", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodaWycenyCenaEw);
                this.columnSyParRoAs = new global::System.Data.DataColumn("SyParRoAs", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyParRoAs);
                this.columnNaParRoAs = new global::System.Data.DataColumn("NaParRoAs", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaParRoAs);
                this.columnSyRoAs = new global::System.Data.DataColumn("SyRoAs", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyRoAs);
                this.columnNaRoAs = new global::System.Data.DataColumn("NaRoAs", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaRoAs);
                this.columnSyGrAsort = new global::System.Data.DataColumn("SyGrAsort", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyGrAsort);
                this.columnNaGrAsort = new global::System.Data.DataColumn("NaGrAsort", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaGrAsort);
                this.columnSyTypAs = new global::System.Data.DataColumn("SyTypAs", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyTypAs);
                this.columnNaTypAs = new global::System.Data.DataColumn("NaTypAs", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaTypAs);
                this.columnSyJeMi = new global::System.Data.DataColumn("SyJeMi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyJeMi);
                this.columnNaJeMi = new global::System.Data.DataColumn("NaJeMi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaJeMi);
                this.columnJeMi2 = new global::System.Data.DataColumn("JeMi2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJeMi2);
                this.columnNaJeMi2 = new global::System.Data.DataColumn("NaJeMi2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaJeMi2);
                this.columnPrzel2 = new global::System.Data.DataColumn("Przel2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrzel2);
                this.columnJeMi3 = new global::System.Data.DataColumn("JeMi3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJeMi3);
                this.columnNaJeMi3 = new global::System.Data.DataColumn("NaJeMi3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaJeMi3);
                this.columnPrzel3 = new global::System.Data.DataColumn("Przel3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrzel3);
                this.columnSyCN = new global::System.Data.DataColumn("SyCN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyCN);
                this.columnNaSkrocCN = new global::System.Data.DataColumn("NaSkrocCN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaSkrocCN);
                this.columnSyJeMiCN = new global::System.Data.DataColumn("SyJeMiCN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyJeMiCN);
                this.columnNaJeMiCN = new global::System.Data.DataColumn("NaJeMiCN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNaJeMiCN);
                this.columnIBORR = new global::System.Data.DataColumn("IBORR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIBORR);
                this.columnIBORRKor = new global::System.Data.DataColumn("IBORRKor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIBORRKor);
                this.columnWBORR = new global::System.Data.DataColumn("WBORR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWBORR);
                this.columnWBORRKor = new global::System.Data.DataColumn("WBORRKor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWBORRKor);
                this.columnCenaWBORR = new global::System.Data.DataColumn("CenaWBORR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCenaWBORR);
                this.columnCenaWBORRKor = new global::System.Data.DataColumn("CenaWBORRKor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCenaWBORRKor);
                this.columnEMPrzychodIloscOgolem = new global::System.Data.DataColumn("EMPrzychodIloscOgolem", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMPrzychodIloscOgolem);
                this.columnEMPrzychodWartoscOgolem = new global::System.Data.DataColumn("EMPrzychodWartoscOgolem", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMPrzychodWartoscOgolem);
                this.columnPrzychodOgolemCena = new global::System.Data.DataColumn("PrzychodOgolemCena", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrzychodOgolemCena);
                this.columnBoBoKorPrzychIlosc = new global::System.Data.DataColumn("BoBoKorPrzychIlosc", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBoBoKorPrzychIlosc);
                this.columnBoBoKorPrzychWartosc = new global::System.Data.DataColumn("BoBoKorPrzychWartosc", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBoBoKorPrzychWartosc);
                this.columnBoBoKorCena = new global::System.Data.DataColumn("BoBoKorCena", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBoBoKorCena);
                this.columnEMRozchodIloscOgolem = new global::System.Data.DataColumn("EMRozchodIloscOgolem", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMRozchodIloscOgolem);
                this.columnEMRozchodWartoscOgolem = new global::System.Data.DataColumn("EMRozchodWartoscOgolem", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMRozchodWartoscOgolem);
                this.columnRozchodOgolemCena = new global::System.Data.DataColumn("RozchodOgolemCena", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRozchodOgolemCena);
                this.columnEMStanIloAkt = new global::System.Data.DataColumn("EMStanIloAkt", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMStanIloAkt);
                this.columnEMStanWartAkt = new global::System.Data.DataColumn("EMStanWartAkt", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMStanWartAkt);
                this.columnCenaAkt = new global::System.Data.DataColumn("CenaAkt", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCenaAkt);
                this.columnIloRezerw = new global::System.Data.DataColumn("IloRezerw", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIloRezerw);
                this.columnJeMiW = new global::System.Data.DataColumn("JeMiW", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJeMiW);
                this.columnPozVAT = new global::System.Data.DataColumn("PozVAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPozVAT);
                this.columnProcVAT = new global::System.Data.DataColumn("ProcVAT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProcVAT);
                this.columnProcAkcyzy = new global::System.Data.DataColumn("ProcAkcyzy", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProcAkcyzy);
                this.columnPKWiU = new global::System.Data.DataColumn("PKWiU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPKWiU);
                this.columnNrKatal = new global::System.Data.DataColumn("NrKatal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNrKatal);
                this.columnNorma = new global::System.Data.DataColumn("Norma", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNorma);
                this.columnGatunek = new global::System.Data.DataColumn("Gatunek", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGatunek);
                this.columnAktywnaKaim = new global::System.Data.DataColumn("AktywnaKaim", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAktywnaKaim);
                this.columnStatusKaim = new global::System.Data.DataColumn("StatusKaim", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusKaim);
                this.columnOpisKaim = new global::System.Data.DataColumn("OpisKaim", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpisKaim);
                this.columnOpisKama = new global::System.Data.DataColumn("OpisKama", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpisKama);
                this.columnOpisIS = new global::System.Data.DataColumn("OpisIS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpisIS);
                this.columnDataOtwKaim = new global::System.Data.DataColumn("DataOtwKaim", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataOtwKaim);
                this.columnOperOtwKaim = new global::System.Data.DataColumn("OperOtwKaim", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperOtwKaim);
                this.columnDataOtwKama = new global::System.Data.DataColumn("DataOtwKama", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataOtwKama);
                this.columnOperOtwKama = new global::System.Data.DataColumn("OperOtwKama", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperOtwKama);
                this.columnDataCzas = new global::System.Data.DataColumn("DataCzas", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataCzas);
                this.columnOper = new global::System.Data.DataColumn("Oper", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOper);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnOkresO,
                                this.columnSyMag,
                                this.columnSyMat,
                                this.columnWyrCen}, true));
                this.columnOkresO.AllowDBNull = false;
                this.columnSyMag.AllowDBNull = false;
                this.columnSyMag.MaxLength = 3;
                this.columnSyMat.AllowDBNull = false;
                this.columnSyMat.MaxLength = 30;
                this.columnWyrCen.AllowDBNull = false;
                this.columnMetodaWycenyCenaEw.Caption = "MetodaWycenyWyrCen";
            }
        }
    }
}
