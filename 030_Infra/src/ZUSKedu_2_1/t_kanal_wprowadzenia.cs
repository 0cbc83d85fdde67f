namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public enum t_kanal_wprowadzenia {
        
        [System.Xml.Serialization.XmlEnumAttribute("E")]
        E,
        
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        P,
    }
}
