namespace ZUSKedu_2_10 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2021/KEDU_5_3")]
    public class t_dane_PL_id {
        
        private string id_PL_systemowyField;
        
        private string id_PL_ZUSField;
        
        public string id_PL_systemowy {
            get {
                return this.id_PL_systemowyField;
            }
            set {
                this.id_PL_systemowyField = value;
            }
        }
        
        public string id_PL_ZUS {
            get {
                return this.id_PL_ZUSField;
            }
            set {
                this.id_PL_ZUSField = value;
            }
        }
    }
}
