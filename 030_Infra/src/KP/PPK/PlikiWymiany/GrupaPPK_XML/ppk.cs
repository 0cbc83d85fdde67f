namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("PPK", Namespace="", IsNullable=false)]
    public class ppk {
        
        private string wERSJAField;
        
        private string gENERACJAField;
        
        private pracodawca pRACODAWCAField;
        
        private uczestnik[] dANE_UCZESTNIKAField;
        
        private string wersjaField;
        
        public string WERSJA {
            get {
                return this.wERSJAField;
            }
            set {
                this.wERSJAField = value;
            }
        }
        
        public string GENERACJA {
            get {
                return this.gENERACJAField;
            }
            set {
                this.gENERACJAField = value;
            }
        }
        
        public pracodawca PRACODAWCA {
            get {
                return this.pRACODAWCAField;
            }
            set {
                this.pRACODAWCAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UCZESTNIK", IsNullable=false)]
        public uczestnik[] DANE_UCZESTNIKA {
            get {
                return this.dANE_UCZESTNIKAField;
            }
            set {
                this.dANE_UCZESTNIKAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wersja {
            get {
                return this.wersjaField;
            }
            set {
                this.wersjaField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class pracodawca {
        
        private string nIPField;
        
        private string rEGONField;
        
        private TypDokumentuTozsamosci dOK_TOZ_TYPField;
        
        private bool dOK_TOZ_TYPFieldSpecified;
        
        private string dOK_TOZ_SYMField;
        
        private string nR_UMOWY_PPKField;
        
        private string kONTAKTField;
        
        public string NIP {
            get {
                return this.nIPField;
            }
            set {
                this.nIPField = value;
            }
        }
        
        public string REGON {
            get {
                return this.rEGONField;
            }
            set {
                this.rEGONField = value;
            }
        }
        
        public TypDokumentuTozsamosci DOK_TOZ_TYP {
            get {
                return this.dOK_TOZ_TYPField;
            }
            set {
                this.dOK_TOZ_TYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DOK_TOZ_TYPSpecified {
            get {
                return this.dOK_TOZ_TYPFieldSpecified;
            }
            set {
                this.dOK_TOZ_TYPFieldSpecified = value;
            }
        }
        
        public string DOK_TOZ_SYM {
            get {
                return this.dOK_TOZ_SYMField;
            }
            set {
                this.dOK_TOZ_SYMField = value;
            }
        }
        
        public string NR_UMOWY_PPK {
            get {
                return this.nR_UMOWY_PPKField;
            }
            set {
                this.nR_UMOWY_PPKField = value;
            }
        }
        
        public string KONTAKT {
            get {
                return this.kONTAKTField;
            }
            set {
                this.kONTAKTField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaTransferowWrapper {
        
        private sekcjaDaneTransferu[] tRANSFERField;
        
        [System.Xml.Serialization.XmlElementAttribute("TRANSFER")]
        public sekcjaDaneTransferu[] TRANSFER {
            get {
                return this.tRANSFERField;
            }
            set {
                this.tRANSFERField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaDaneTransferu {
        
        private TypTransferu tYP_TRANSFERUField;
        
        private string nUMER_RACHUNKU_PPK_ZField;
        
        private string pZIF_WYPLACAJACA_NAZWAField;
        
        private TransferPzifNip pZIF_WYPLACAJACA_NIPField;
        
        public TypTransferu TYP_TRANSFERU {
            get {
                return this.tYP_TRANSFERUField;
            }
            set {
                this.tYP_TRANSFERUField = value;
            }
        }
        
        public string NUMER_RACHUNKU_PPK_Z {
            get {
                return this.nUMER_RACHUNKU_PPK_ZField;
            }
            set {
                this.nUMER_RACHUNKU_PPK_ZField = value;
            }
        }
        
        public string PZIF_WYPLACAJACA_NAZWA {
            get {
                return this.pZIF_WYPLACAJACA_NAZWAField;
            }
            set {
                this.pZIF_WYPLACAJACA_NAZWAField = value;
            }
        }
        
        public TransferPzifNip PZIF_WYPLACAJACA_NIP {
            get {
                return this.pZIF_WYPLACAJACA_NIPField;
            }
            set {
                this.pZIF_WYPLACAJACA_NIPField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaDaneZwolnienia {
        
        private System.DateTime dATA_ZWOLNIENIAField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DATA_ZWOLNIENIA {
            get {
                return this.dATA_ZWOLNIENIAField;
            }
            set {
                this.dATA_ZWOLNIENIAField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaDaneKontaktuZmiana {
        
        private System.DateTime dATA_ZMIANYField;
        
        private string kONTAKT_EMAILField;
        
        private string kONTAKT_TELField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DATA_ZMIANY {
            get {
                return this.dATA_ZMIANYField;
            }
            set {
                this.dATA_ZMIANYField = value;
            }
        }
        
        public string KONTAKT_EMAIL {
            get {
                return this.kONTAKT_EMAILField;
            }
            set {
                this.kONTAKT_EMAILField = value;
            }
        }
        
        public string KONTAKT_TEL {
            get {
                return this.kONTAKT_TELField;
            }
            set {
                this.kONTAKT_TELField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaUczestnikZmiana {
        
        private System.DateTime dATA_ZMIANYField;
        
        private string iD_KADRYField;
        
        private string iMIEField;
        
        private string iMIE_2Field;
        
        private string nAZWISKOField;
        
        private Plec pLECField;
        
        private bool pLECFieldSpecified;
        
        private kraj oBYWField;
        
        private string nR_PESELField;
        
        private System.DateTime dATA_URField;
        
        private bool dATA_URFieldSpecified;
        
        private TypDokumentuTozsamosci dOK_TOZ_TYPField;
        
        private bool dOK_TOZ_TYPFieldSpecified;
        
        private string dOK_TOZ_SYMField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DATA_ZMIANY {
            get {
                return this.dATA_ZMIANYField;
            }
            set {
                this.dATA_ZMIANYField = value;
            }
        }
        
        public string ID_KADRY {
            get {
                return this.iD_KADRYField;
            }
            set {
                this.iD_KADRYField = value;
            }
        }
        
        public string IMIE {
            get {
                return this.iMIEField;
            }
            set {
                this.iMIEField = value;
            }
        }
        
        public string IMIE_2 {
            get {
                return this.iMIE_2Field;
            }
            set {
                this.iMIE_2Field = value;
            }
        }
        
        public string NAZWISKO {
            get {
                return this.nAZWISKOField;
            }
            set {
                this.nAZWISKOField = value;
            }
        }
        
        public Plec PLEC {
            get {
                return this.pLECField;
            }
            set {
                this.pLECField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PLECSpecified {
            get {
                return this.pLECFieldSpecified;
            }
            set {
                this.pLECFieldSpecified = value;
            }
        }
        
        public kraj OBYW {
            get {
                return this.oBYWField;
            }
            set {
                this.oBYWField = value;
            }
        }
        
        public string NR_PESEL {
            get {
                return this.nR_PESELField;
            }
            set {
                this.nR_PESELField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DATA_UR {
            get {
                return this.dATA_URField;
            }
            set {
                this.dATA_URField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DATA_URSpecified {
            get {
                return this.dATA_URFieldSpecified;
            }
            set {
                this.dATA_URFieldSpecified = value;
            }
        }
        
        public TypDokumentuTozsamosci DOK_TOZ_TYP {
            get {
                return this.dOK_TOZ_TYPField;
            }
            set {
                this.dOK_TOZ_TYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DOK_TOZ_TYPSpecified {
            get {
                return this.dOK_TOZ_TYPFieldSpecified;
            }
            set {
                this.dOK_TOZ_TYPFieldSpecified = value;
            }
        }
        
        public string DOK_TOZ_SYM {
            get {
                return this.dOK_TOZ_SYMField;
            }
            set {
                this.dOK_TOZ_SYMField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaDaneDeklaracjiWrapper {
        
        private sekcjaDaneDeklaracji[] dEKLARACJAField;
        
        [System.Xml.Serialization.XmlElementAttribute("DEKLARACJA")]
        public sekcjaDaneDeklaracji[] DEKLARACJA {
            get {
                return this.dEKLARACJAField;
            }
            set {
                this.dEKLARACJAField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaDaneDeklaracji {
        
        private System.DateTime dATA_DEKLARACJIField;
        
        private TypDeklaracji tYP_DEKLARACJIField;
        
        private decimal pROCENT_SKLADKIField;
        
        private bool pROCENT_SKLADKIFieldSpecified;
        
        private string pOP_PZIF_IDField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DATA_DEKLARACJI {
            get {
                return this.dATA_DEKLARACJIField;
            }
            set {
                this.dATA_DEKLARACJIField = value;
            }
        }
        
        public TypDeklaracji TYP_DEKLARACJI {
            get {
                return this.tYP_DEKLARACJIField;
            }
            set {
                this.tYP_DEKLARACJIField = value;
            }
        }
        
        public decimal PROCENT_SKLADKI {
            get {
                return this.pROCENT_SKLADKIField;
            }
            set {
                this.pROCENT_SKLADKIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PROCENT_SKLADKISpecified {
            get {
                return this.pROCENT_SKLADKIFieldSpecified;
            }
            set {
                this.pROCENT_SKLADKIFieldSpecified = value;
            }
        }
        
        public string POP_PZIF_ID {
            get {
                return this.pOP_PZIF_IDField;
            }
            set {
                this.pOP_PZIF_IDField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaDaneKorektWrapper {
        
        private sekcjaDaneKorekt[] kOREKTAField;
        
        [System.Xml.Serialization.XmlElementAttribute("KOREKTA")]
        public sekcjaDaneKorekt[] KOREKTA {
            get {
                return this.kOREKTAField;
            }
            set {
                this.kOREKTAField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaDaneKorekt {
        
        private string sKL_ZA_OKRESField;
        
        private decimal uCZ_WAR_PODField;
        
        private decimal uCZ_WAR_DODField;
        
        private decimal fIR_WAR_PODField;
        
        private decimal fIR_WAR_DODField;
        
        private TakNie uCZ_OBNIZ_SKL_PODField;
        
        public string SKL_ZA_OKRES {
            get {
                return this.sKL_ZA_OKRESField;
            }
            set {
                this.sKL_ZA_OKRESField = value;
            }
        }
        
        public decimal UCZ_WAR_POD {
            get {
                return this.uCZ_WAR_PODField;
            }
            set {
                this.uCZ_WAR_PODField = value;
            }
        }
        
        public decimal UCZ_WAR_DOD {
            get {
                return this.uCZ_WAR_DODField;
            }
            set {
                this.uCZ_WAR_DODField = value;
            }
        }
        
        public decimal FIR_WAR_POD {
            get {
                return this.fIR_WAR_PODField;
            }
            set {
                this.fIR_WAR_PODField = value;
            }
        }
        
        public decimal FIR_WAR_DOD {
            get {
                return this.fIR_WAR_DODField;
            }
            set {
                this.fIR_WAR_DODField = value;
            }
        }
        
        public TakNie UCZ_OBNIZ_SKL_POD {
            get {
                return this.uCZ_OBNIZ_SKL_PODField;
            }
            set {
                this.uCZ_OBNIZ_SKL_PODField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaSkladek {
        
        private string sKL_ZA_OKRESField;
        
        private decimal uCZ_WAR_PODField;
        
        private decimal uCZ_WAR_DODField;
        
        private decimal fIR_WAR_PODField;
        
        private decimal fIR_WAR_DODField;
        
        private TakNie uCZ_OBNIZ_SKL_PODField;
        
        public string SKL_ZA_OKRES {
            get {
                return this.sKL_ZA_OKRESField;
            }
            set {
                this.sKL_ZA_OKRESField = value;
            }
        }
        
        public decimal UCZ_WAR_POD {
            get {
                return this.uCZ_WAR_PODField;
            }
            set {
                this.uCZ_WAR_PODField = value;
            }
        }
        
        public decimal UCZ_WAR_DOD {
            get {
                return this.uCZ_WAR_DODField;
            }
            set {
                this.uCZ_WAR_DODField = value;
            }
        }
        
        public decimal FIR_WAR_POD {
            get {
                return this.fIR_WAR_PODField;
            }
            set {
                this.fIR_WAR_PODField = value;
            }
        }
        
        public decimal FIR_WAR_DOD {
            get {
                return this.fIR_WAR_DODField;
            }
            set {
                this.fIR_WAR_DODField = value;
            }
        }
        
        public TakNie UCZ_OBNIZ_SKL_POD {
            get {
                return this.uCZ_OBNIZ_SKL_PODField;
            }
            set {
                this.uCZ_OBNIZ_SKL_PODField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    public class sekcjaRejestracja {
        
        private string dATA_OBOWIAZKUField;
        
        private System.DateTime dATA_ZATRUDNIENIAField;
        
        private bool dATA_ZATRUDNIENIAFieldSpecified;
        
        private string kONTAKT_EMAILField;
        
        private string kONTAKT_TELField;
        
        private kraj aDR_ZAM_KRAJField;
        
        private string aDR_ZAM_KOD_POCZField;
        
        private string aDR_ZAM_POCZField;
        
        private string aDR_ZAM_MSCField;
        
        private string aDR_ZAM_ULICAField;
        
        private string aDR_ZAM_NR_DOMUField;
        
        private string aDR_ZAM_NR_MIESZField;
        
        private kraj aDR_KOR_KRAJField;
        
        private bool aDR_KOR_KRAJFieldSpecified;
        
        private string aDR_KOR_KOD_POCZField;
        
        private string aDR_KOR_POCZField;
        
        private string aDR_KOR_MSCField;
        
        private string aDR_KOR_ULICAField;
        
        private string aDR_KOR_NR_DOMUField;
        
        private string aDR_KOR_NR_MIESZField;
        
        private decimal fIR_SKL_DOD_PROCENTField;
        
        private string fIR_SKL_DOD_OPISField;
        
        public string DATA_OBOWIAZKU {
            get {
                return this.dATA_OBOWIAZKUField;
            }
            set {
                this.dATA_OBOWIAZKUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DATA_ZATRUDNIENIA {
            get {
                return this.dATA_ZATRUDNIENIAField;
            }
            set {
                this.dATA_ZATRUDNIENIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DATA_ZATRUDNIENIASpecified {
            get {
                return this.dATA_ZATRUDNIENIAFieldSpecified;
            }
            set {
                this.dATA_ZATRUDNIENIAFieldSpecified = value;
            }
        }
        
        public string KONTAKT_EMAIL {
            get {
                return this.kONTAKT_EMAILField;
            }
            set {
                this.kONTAKT_EMAILField = value;
            }
        }
        
        public string KONTAKT_TEL {
            get {
                return this.kONTAKT_TELField;
            }
            set {
                this.kONTAKT_TELField = value;
            }
        }
        
        public kraj ADR_ZAM_KRAJ {
            get {
                return this.aDR_ZAM_KRAJField;
            }
            set {
                this.aDR_ZAM_KRAJField = value;
            }
        }
        
        public string ADR_ZAM_KOD_POCZ {
            get {
                return this.aDR_ZAM_KOD_POCZField;
            }
            set {
                this.aDR_ZAM_KOD_POCZField = value;
            }
        }
        
        public string ADR_ZAM_POCZ {
            get {
                return this.aDR_ZAM_POCZField;
            }
            set {
                this.aDR_ZAM_POCZField = value;
            }
        }
        
        public string ADR_ZAM_MSC {
            get {
                return this.aDR_ZAM_MSCField;
            }
            set {
                this.aDR_ZAM_MSCField = value;
            }
        }
        
        public string ADR_ZAM_ULICA {
            get {
                return this.aDR_ZAM_ULICAField;
            }
            set {
                this.aDR_ZAM_ULICAField = value;
            }
        }
        
        public string ADR_ZAM_NR_DOMU {
            get {
                return this.aDR_ZAM_NR_DOMUField;
            }
            set {
                this.aDR_ZAM_NR_DOMUField = value;
            }
        }
        
        public string ADR_ZAM_NR_MIESZ {
            get {
                return this.aDR_ZAM_NR_MIESZField;
            }
            set {
                this.aDR_ZAM_NR_MIESZField = value;
            }
        }
        
        public kraj ADR_KOR_KRAJ {
            get {
                return this.aDR_KOR_KRAJField;
            }
            set {
                this.aDR_KOR_KRAJField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ADR_KOR_KRAJSpecified {
            get {
                return this.aDR_KOR_KRAJFieldSpecified;
            }
            set {
                this.aDR_KOR_KRAJFieldSpecified = value;
            }
        }
        
        public string ADR_KOR_KOD_POCZ {
            get {
                return this.aDR_KOR_KOD_POCZField;
            }
            set {
                this.aDR_KOR_KOD_POCZField = value;
            }
        }
        
        public string ADR_KOR_POCZ {
            get {
                return this.aDR_KOR_POCZField;
            }
            set {
                this.aDR_KOR_POCZField = value;
            }
        }
        
        public string ADR_KOR_MSC {
            get {
                return this.aDR_KOR_MSCField;
            }
            set {
                this.aDR_KOR_MSCField = value;
            }
        }
        
        public string ADR_KOR_ULICA {
            get {
                return this.aDR_KOR_ULICAField;
            }
            set {
                this.aDR_KOR_ULICAField = value;
            }
        }
        
        public string ADR_KOR_NR_DOMU {
            get {
                return this.aDR_KOR_NR_DOMUField;
            }
            set {
                this.aDR_KOR_NR_DOMUField = value;
            }
        }
        
        public string ADR_KOR_NR_MIESZ {
            get {
                return this.aDR_KOR_NR_MIESZField;
            }
            set {
                this.aDR_KOR_NR_MIESZField = value;
            }
        }
        
        public decimal FIR_SKL_DOD_PROCENT {
            get {
                return this.fIR_SKL_DOD_PROCENTField;
            }
            set {
                this.fIR_SKL_DOD_PROCENTField = value;
            }
        }
        
        public string FIR_SKL_DOD_OPIS {
            get {
                return this.fIR_SKL_DOD_OPISField;
            }
            set {
                this.fIR_SKL_DOD_OPISField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class uczestnik {
        
        private string iD_KADRYField;
        
        private string iMIEField;
        
        private string iMIE_2Field;
        
        private string nAZWISKOField;
        
        private Plec pLECField;
        
        private bool pLECFieldSpecified;
        
        private kraj oBYWField;
        
        private string nR_PESELField;
        
        private System.DateTime dATA_URField;
        
        private bool dATA_URFieldSpecified;
        
        private TypDokumentuTozsamosci dOK_TOZ_TYPField;
        
        private bool dOK_TOZ_TYPFieldSpecified;
        
        private string dOK_TOZ_SYMField;
        
        private string iD_PPKField;
        
        private string pZIF_RACH_PPKField;
        
        private object itemField;
        
        public string ID_KADRY {
            get {
                return this.iD_KADRYField;
            }
            set {
                this.iD_KADRYField = value;
            }
        }
        
        public string IMIE {
            get {
                return this.iMIEField;
            }
            set {
                this.iMIEField = value;
            }
        }
        
        public string IMIE_2 {
            get {
                return this.iMIE_2Field;
            }
            set {
                this.iMIE_2Field = value;
            }
        }
        
        public string NAZWISKO {
            get {
                return this.nAZWISKOField;
            }
            set {
                this.nAZWISKOField = value;
            }
        }
        
        public Plec PLEC {
            get {
                return this.pLECField;
            }
            set {
                this.pLECField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PLECSpecified {
            get {
                return this.pLECFieldSpecified;
            }
            set {
                this.pLECFieldSpecified = value;
            }
        }
        
        public kraj OBYW {
            get {
                return this.oBYWField;
            }
            set {
                this.oBYWField = value;
            }
        }
        
        public string NR_PESEL {
            get {
                return this.nR_PESELField;
            }
            set {
                this.nR_PESELField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DATA_UR {
            get {
                return this.dATA_URField;
            }
            set {
                this.dATA_URField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DATA_URSpecified {
            get {
                return this.dATA_URFieldSpecified;
            }
            set {
                this.dATA_URFieldSpecified = value;
            }
        }
        
        public TypDokumentuTozsamosci DOK_TOZ_TYP {
            get {
                return this.dOK_TOZ_TYPField;
            }
            set {
                this.dOK_TOZ_TYPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DOK_TOZ_TYPSpecified {
            get {
                return this.dOK_TOZ_TYPFieldSpecified;
            }
            set {
                this.dOK_TOZ_TYPFieldSpecified = value;
            }
        }
        
        public string DOK_TOZ_SYM {
            get {
                return this.dOK_TOZ_SYMField;
            }
            set {
                this.dOK_TOZ_SYMField = value;
            }
        }
        
        public string ID_PPK {
            get {
                return this.iD_PPKField;
            }
            set {
                this.iD_PPKField = value;
            }
        }
        
        public string PZIF_RACH_PPK {
            get {
                return this.pZIF_RACH_PPKField;
            }
            set {
                this.pZIF_RACH_PPKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DANE_DEKLARACJI", typeof(sekcjaDaneDeklaracjiWrapper))]
        [System.Xml.Serialization.XmlElementAttribute("DANE_KOREKT", typeof(sekcjaDaneKorektWrapper))]
        [System.Xml.Serialization.XmlElementAttribute("DANE_ZMIANA", typeof(sekcjaDaneKontaktuZmiana))]
        [System.Xml.Serialization.XmlElementAttribute("LISTA_TRANSFEROW", typeof(sekcjaTransferowWrapper))]
        [System.Xml.Serialization.XmlElementAttribute("REJESTRACJA", typeof(sekcjaRejestracja))]
        [System.Xml.Serialization.XmlElementAttribute("SKLADKA", typeof(sekcjaSkladek))]
        [System.Xml.Serialization.XmlElementAttribute("UCZESTNIK_ZMIANA", typeof(sekcjaUczestnikZmiana))]
        [System.Xml.Serialization.XmlElementAttribute("ZWOLNIENIE", typeof(sekcjaDaneZwolnienia))]
        [System.Xml.Serialization.XmlElementAttribute("NUMER_PPK", typeof(sekcjaNumeruPPK))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
