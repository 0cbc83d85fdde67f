namespace ZUSKedu_2_2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2013/KEDU_4")]
    public class t_naglowek_KEDU {
        
        private t_program programField;
        
        private string iD_KEDUField;
        
        private System.DateTime data_utworzenia_KEDUField;
        
        private bool data_utworzenia_KEDUFieldSpecified;
        
        private string id_nadawcy_ID_KEDUField;
        
        private string id_miejsca_utworzeniaField;
        
        public t_program program {
            get {
                return this.programField;
            }
            set {
                this.programField = value;
            }
        }
        
        public string ID_KEDU {
            get {
                return this.iD_KEDUField;
            }
            set {
                this.iD_KEDUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime data_utworzenia_KEDU {
            get {
                return this.data_utworzenia_KEDUField;
            }
            set {
                this.data_utworzenia_KEDUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool data_utworzenia_KEDUSpecified {
            get {
                return this.data_utworzenia_KEDUFieldSpecified;
            }
            set {
                this.data_utworzenia_KEDUFieldSpecified = value;
            }
        }
        
        public string id_nadawcy_ID_KEDU {
            get {
                return this.id_nadawcy_ID_KEDUField;
            }
            set {
                this.id_nadawcy_ID_KEDUField = value;
            }
        }
        
        public string id_miejsca_utworzenia {
            get {
                return this.id_miejsca_utworzeniaField;
            }
            set {
                this.id_miejsca_utworzeniaField = value;
            }
        }
    }
}
