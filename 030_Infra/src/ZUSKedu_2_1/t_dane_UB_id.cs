namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_dane_UB_id {
        
        private string id_UB_systemowyField;
        
        private t_status_identyfikacji id_UB_systemowy_statusField;
        
        private bool id_UB_systemowy_statusFieldSpecified;
        
        private string id_UB_ZUSField;
        
        private t_status_identyfikacji id_UB_ZUS_statusField;
        
        private bool id_UB_ZUS_statusFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string id_UB_systemowy {
            get {
                return this.id_UB_systemowyField;
            }
            set {
                this.id_UB_systemowyField = value;
            }
        }
        
        public t_status_identyfikacji id_UB_systemowy_status {
            get {
                return this.id_UB_systemowy_statusField;
            }
            set {
                this.id_UB_systemowy_statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool id_UB_systemowy_statusSpecified {
            get {
                return this.id_UB_systemowy_statusFieldSpecified;
            }
            set {
                this.id_UB_systemowy_statusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string id_UB_ZUS {
            get {
                return this.id_UB_ZUSField;
            }
            set {
                this.id_UB_ZUSField = value;
            }
        }
        
        public t_status_identyfikacji id_UB_ZUS_status {
            get {
                return this.id_UB_ZUS_statusField;
            }
            set {
                this.id_UB_ZUS_statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool id_UB_ZUS_statusSpecified {
            get {
                return this.id_UB_ZUS_statusFieldSpecified;
            }
            set {
                this.id_UB_ZUS_statusFieldSpecified = value;
            }
        }
    }
}
