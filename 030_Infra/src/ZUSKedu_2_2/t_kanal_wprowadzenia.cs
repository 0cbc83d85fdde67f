namespace ZUSKedu_2_2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2013/KEDU_4")]
    public enum t_kanal_wprowadzenia {
        
        [System.Xml.Serialization.XmlEnumAttribute("E")]
        E,
        
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        P,
    }
}
