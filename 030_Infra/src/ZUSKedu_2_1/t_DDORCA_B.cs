namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_DDORCA_B {
        
        private t_KodTytuluUbezpieczenia_6 p1Field;
        
        private string p2Field;
        
        private t_WymiarCzasuPracy_6 p3Field;
        
        private decimal p4Field;
        
        private bool p4FieldSpecified;
        
        private decimal p5Field;
        
        private bool p5FieldSpecified;
        
        private decimal p6Field;
        
        private bool p6FieldSpecified;
        
        private decimal p7Field;
        
        private bool p7FieldSpecified;
        
        private decimal p8Field;
        
        private bool p8FieldSpecified;
        
        private decimal p9Field;
        
        private bool p9FieldSpecified;
        
        private decimal p10Field;
        
        private bool p10FieldSpecified;
        
        private decimal p11Field;
        
        private bool p11FieldSpecified;
        
        private decimal p12Field;
        
        private bool p12FieldSpecified;
        
        private decimal p13Field;
        
        private bool p13FieldSpecified;
        
        private decimal p14Field;
        
        private bool p14FieldSpecified;
        
        private decimal p15Field;
        
        private bool p15FieldSpecified;
        
        private decimal p16Field;
        
        private bool p16FieldSpecified;
        
        private decimal p17Field;
        private bool p17FieldSpecified;
        private decimal p18Field;
        private bool p18FieldSpecified;
        private decimal p19Field;
        private bool p19FieldSpecified;
        private decimal p20Field;
        private bool p20FieldSpecified;
        private decimal p21Field;
        private bool p21FieldSpecified;
        private decimal p22Field;
        private bool p22FieldSpecified;
        private decimal p23Field;
        private bool p23FieldSpecified;
        private decimal p24Field;
        private bool p24FieldSpecified;
        private decimal p25Field;
        private bool p25FieldSpecified;
        private decimal p26Field;
        private bool p26FieldSpecified;
        private decimal p27Field;
        private bool p27FieldSpecified;
        private decimal p28Field;
        private bool p28FieldSpecified;
        private decimal p29Field;
        private bool p29FieldSpecified;

        public t_KodTytuluUbezpieczenia_6 p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }

        public t_WymiarCzasuPracy_6 p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }

        public decimal p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p4Specified {
            get {
                return this.p4FieldSpecified;
            }
            set {
                this.p4FieldSpecified = value;
            }
        }

        public decimal p5 {
            get {
                return this.p5Field;
            }
            set {
                this.p5Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p5Specified {
            get {
                return this.p5FieldSpecified;
            }
            set {
                this.p5FieldSpecified = value;
            }
        }

        public decimal p6 {
            get {
                return this.p6Field;
            }
            set {
                this.p6Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p6Specified {
            get {
                return this.p6FieldSpecified;
            }
            set {
                this.p6FieldSpecified = value;
            }
        }

        public decimal p7 {
            get {
                return this.p7Field;
            }
            set {
                this.p7Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p7Specified {
            get {
                return this.p7FieldSpecified;
            }
            set {
                this.p7FieldSpecified = value;
            }
        }

        public decimal p8 {
            get {
                return this.p8Field;
            }
            set {
                this.p8Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p8Specified {
            get {
                return this.p8FieldSpecified;
            }
            set {
                this.p8FieldSpecified = value;
            }
        }

        public decimal p9 {
            get {
                return this.p9Field;
            }
            set {
                this.p9Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p9Specified {
            get {
                return this.p9FieldSpecified;
            }
            set {
                this.p9FieldSpecified = value;
            }
        }

        public decimal p10 {
            get {
                return this.p10Field;
            }
            set {
                this.p10Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p10Specified {
            get {
                return this.p10FieldSpecified;
            }
            set {
                this.p10FieldSpecified = value;
            }
        }

        public decimal p11 {
            get {
                return this.p11Field;
            }
            set {
                this.p11Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p11Specified {
            get {
                return this.p11FieldSpecified;
            }
            set {
                this.p11FieldSpecified = value;
            }
        }

        public decimal p12 {
            get {
                return this.p12Field;
            }
            set {
                this.p12Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p12Specified {
            get {
                return this.p12FieldSpecified;
            }
            set {
                this.p12FieldSpecified = value;
            }
        }

        public decimal p13 {
            get {
                return this.p13Field;
            }
            set {
                this.p13Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p13Specified {
            get {
                return this.p13FieldSpecified;
            }
            set {
                this.p13FieldSpecified = value;
            }
        }

        public decimal p14 {
            get {
                return this.p14Field;
            }
            set {
                this.p14Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p14Specified {
            get {
                return this.p14FieldSpecified;
            }
            set {
                this.p14FieldSpecified = value;
            }
        }

        public decimal p15 {
            get {
                return this.p15Field;
            }
            set {
                this.p15Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p15Specified {
            get {
                return this.p15FieldSpecified;
            }
            set {
                this.p15FieldSpecified = value;
            }
        }

        public decimal p16 {
            get {
                return this.p16Field;
            }
            set {
                this.p16Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p16Specified {
            get {
                return this.p16FieldSpecified;
            }
            set {
                this.p16FieldSpecified = value;
            }
        }

        public decimal p17 {
            get {
                return this.p17Field;
            }
            set {
                this.p17Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p17Specified {
            get {
                return this.p17FieldSpecified;
            }
            set {
                this.p17FieldSpecified = value;
            }
        }

        public decimal p18 {
            get {
                return this.p18Field;
            }
            set {
                this.p18Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p18Specified {
            get {
                return this.p18FieldSpecified;
            }
            set {
                this.p18FieldSpecified = value;
            }
        }

        public decimal p19 {
            get {
                return this.p19Field;
            }
            set {
                this.p19Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p19Specified {
            get {
                return this.p19FieldSpecified;
            }
            set {
                this.p19FieldSpecified = value;
            }
        }

        public decimal p20 {
            get {
                return this.p20Field;
            }
            set {
                this.p20Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p20Specified {
            get {
                return this.p20FieldSpecified;
            }
            set {
                this.p20FieldSpecified = value;
            }
        }

        public decimal p21 {
            get {
                return this.p21Field;
            }
            set {
                this.p21Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p21Specified {
            get {
                return this.p21FieldSpecified;
            }
            set {
                this.p21FieldSpecified = value;
            }
        }

        public decimal p22 {
            get {
                return this.p22Field;
            }
            set {
                this.p22Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p22Specified {
            get {
                return this.p22FieldSpecified;
            }
            set {
                this.p22FieldSpecified = value;
            }
        }

        public decimal p23 {
            get {
                return this.p23Field;
            }
            set {
                this.p23Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p23Specified {
            get {
                return this.p23FieldSpecified;
            }
            set {
                this.p23FieldSpecified = value;
            }
        }

        public decimal p24 {
            get {
                return this.p24Field;
            }
            set {
                this.p24Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p24Specified {
            get {
                return this.p24FieldSpecified;
            }
            set {
                this.p24FieldSpecified = value;
            }
        }

        public decimal p25 {
            get {
                return this.p25Field;
            }
            set {
                this.p25Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p25Specified {
            get {
                return this.p25FieldSpecified;
            }
            set {
                this.p25FieldSpecified = value;
            }
        }

        public decimal p26 {
            get {
                return this.p26Field;
            }
            set {
                this.p26Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p26Specified {
            get {
                return this.p26FieldSpecified;
            }
            set {
                this.p26FieldSpecified = value;
            }
        }

        public decimal p27 {
            get {
                return this.p27Field;
            }
            set {
                this.p27Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p27Specified {
            get {
                return this.p27FieldSpecified;
            }
            set {
                this.p27FieldSpecified = value;
            }
        }

        public decimal p28 {
            get {
                return this.p28Field;
            }
            set {
                this.p28Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p28Specified {
            get {
                return this.p28FieldSpecified;
            }
            set {
                this.p28FieldSpecified = value;
            }
        }

        public decimal p29 {
            get {
                return this.p29Field;
            }
            set {
                this.p29Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p29Specified {
            get {
                return this.p29FieldSpecified;
            }
            set {
                this.p29FieldSpecified = value;
            }
        }
    }
}
