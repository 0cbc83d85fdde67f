namespace ZUSKedu_2_10 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2021/KEDU_5_3")]
    public partial class t_blad {
        
        private string kodField;
        
        private t_blad_klasa klasaField;
        
        private string id_dokumentuField;
        
        private string blokField;
        
        private string poleField;
        
        private string id_blokuField;
        
        private string opisField;
        
        private t_blad_miejsce[] miejsceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        public t_blad_klasa klasa {
            get {
                return this.klasaField;
            }
            set {
                this.klasaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string id_dokumentu {
            get {
                return this.id_dokumentuField;
            }
            set {
                this.id_dokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string blok {
            get {
                return this.blokField;
            }
            set {
                this.blokField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string pole {
            get {
                return this.poleField;
            }
            set {
                this.poleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string id_bloku {
            get {
                return this.id_blokuField;
            }
            set {
                this.id_blokuField = value;
            }
        }
        
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("miejsce")]
        public t_blad_miejsce[] miejsce {
            get {
                return this.miejsceField;
            }
            set {
                this.miejsceField = value;
            }
        }
    }
}
