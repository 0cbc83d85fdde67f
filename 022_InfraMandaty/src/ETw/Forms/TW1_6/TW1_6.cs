// Klasy formularza TW-1 w wariancie 6 (schemat e-TW1), tylko z elementami, które wypełnia TW1FormWITD.eTW1_6internal;
// wyliczenia wspólne z plikiem Ad_ptery_TW1_6.cs (kodowanieTyp, rodzajTyp, TTW1WierzycielWniosekOWszczecie) są tam.
namespace ETw.Forms.TW1_6
{
    using System;
    using System.Xml.Serialization;
    [Serializable]
    public class DokumentTyp
    {
        public OpisDokumentuTyp OpisDokumentu;
        public DaneDokumentuTyp DaneDokumentu;
        public TrescDokumentuTyp1 TrescDokumentu;
    }
    [Serializable]
    public class OpisDokumentuTyp
    {
    }
    [Serializable]
    public class DaneDokumentuTyp
    {
    }
    [Serializable]
    public class TrescDokumentuTyp1
    {
        public TWniosek Wniosek;
        [XmlAttribute]
        public string format;
        [XmlAttribute]
        public kodowanieTyp kodowanie;
        [XmlAttribute]
        public rodzajTyp rodzaj;
        [XmlIgnore]
        public bool rodzajSpecified;
    }
    [Serializable]
    public class TWniosek
    {
        public TNaglowek Naglowek;
        public TTW1 TW1;
    }
    [Serializable]
    public class TNaglowek
    {
        public TNaglowekKodFormularza KodFormularza;
        public int WariantFormularza;
        public TKodUS KodUrzedu;
    }
    [Serializable]
    public class TNaglowekKodFormularza
    {
    }
    // Kody urzędów skarbowych schematu ("Item" + czterocyfrowy kod urzędu, jak je czyta Enum.Parse w
    // eTW1_6internal); żaden plik ich nie wymienia, więc lista jest pusta, a wariant 6 zatrzymuje się na kodzie urzędu.
    [Serializable]
    public enum TKodUS
    {
    }
    [Serializable]
    public class TTW1
    {
        public TDaneReferencyjne DaneReferencyjne;
        public TZobowiazany Zobowiazany;
        public TNaleznosc Naleznosc;
        public TTW1Wierzyciel Wierzyciel;
    }
    [Serializable]
    public class TDaneReferencyjne
    {
        public string Sygnatura;
        [XmlElement(DataType = "date")]
        public DateTime DataWystawienia;
        public int RodzajDokumentu;
    }
    [Serializable]
    public class TZobowiazany
    {
        [XmlElement("OsobaFizyczna", typeof(TZobowiazanyOsobaFizyczna))]
        [XmlElement("OsobaNiefizyczna", typeof(TZobowiazanyOsobaNiefizyczna))]
        public object Item;
    }
    [Serializable]
    public class TZobowiazanyOsobaFizyczna
    {
        public TOsobaFizycznaPelna DaneOsobowe;
    }
    [Serializable]
    public class TOsobaFizycznaPelna
    {
        public string Imie;
        public string Nazwisko;
        [XmlIgnore]
        public bool DataUrodzeniaSpecified;
        public TOsobaFizycznaMinimalnaAdmId AdmId;
        public TOsobaFizycznaAdres Adres;
    }
    [Serializable]
    public class TZobowiazanyOsobaNiefizyczna
    {
        public TOsobaNiefizyczna DaneOsobowe;
    }
    [Serializable]
    public class TOsobaNiefizyczna
    {
        public string Nazwa;
        public TOsobaNiefizycznaMinimalnaAdmId AdmId;
        public TOsobaNiefizycznaAdres Adres;
    }
    [Serializable]
    public class TOsobaFizycznaAdres
    {
        [XmlElement("AdresPol", typeof(TAdresPolski))]
        public object Item;
    }
    [Serializable]
    public class TOsobaNiefizycznaAdres
    {
        [XmlElement("AdresPol", typeof(TAdresPolski))]
        public object Item;
    }
    [Serializable]
    public class TAdresPolski
    {
        public TKodKraju KodKraju;
        public TAdresPolskiPodzialAdm PodzialAdm;
        public string Ulica;
        public string NrDomu;
        public string NrLokalu;
        public string Miejscowosc;
        public string KodPocztowy;
        public string Poczta;
    }
    [Serializable]
    public enum TKodKraju
    {
        PL
    }
    [Serializable]
    public class TAdresPolskiPodzialAdm
    {
        [XmlElement("Wojewodztwo", typeof(string))]
        [XmlElement("Powiat", typeof(string))]
        [XmlElement("Gmina", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;
        [XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName;
    }
    [Serializable]
    public enum ItemsChoiceType3
    {
        Wojewodztwo,
        Powiat,
        Gmina
    }
    [Serializable]
    public class TOsobaFizycznaMinimalnaAdmId
    {
        [XmlElement("NIP", typeof(string))]
        [XmlElement("PESEL", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;
        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName;
    }
    [Serializable]
    public enum ItemsChoiceType2
    {
        NIP,
        PESEL
    }
    [Serializable]
    public class TOsobaNiefizycznaMinimalnaAdmId
    {
        [XmlElement("NIP", typeof(string))]
        [XmlElement("REGON", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;
        [XmlIgnore]
        public ItemsChoiceType4[] ItemsElementName;
    }
    [Serializable]
    public enum ItemsChoiceType4
    {
        NIP,
        REGON
    }
    [Serializable]
    public class TNaleznosc
    {
        public string AktNormatywny;
        public TNaleznoscRodzajNaleznosci RodzajNaleznosci;
        public TNaleznoscObowiazek Obowiazek;
        public TNaleznoscZobowiazanie Zobowiazanie;
        public string Zabezpieczenia;
        public TNaleznoscDoreczenia Doreczenia;
        public string InnaPodstawaPrawna;
    }
    [Serializable]
    public class TNaleznoscRodzajNaleznosci
    {
        [XmlAttribute]
        public string kodPodstawyPrawnej;
        [XmlText]
        public string Value;
    }
    [Serializable]
    public class TNaleznoscObowiazek
    {
        [XmlElement("Orzeczenie", typeof(TNaleznoscObowiazekOrzeczenie))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;
        [XmlIgnore]
        public ItemChoiceType ItemElementName;
    }
    [Serializable]
    public enum ItemChoiceType
    {
        Orzeczenie
    }
    [Serializable]
    public class TNaleznoscObowiazekOrzeczenie
    {
        [XmlAttribute(DataType = "date")]
        public DateTime dataWydania;
        [XmlText]
        public string Value;
    }
    [Serializable]
    public class TNaleznoscZobowiazanie
    {
        [XmlElement("Odsetki", typeof(TNaleznoscZobowiazanieOdsetki))]
        [XmlElement("BrakOdsetek", typeof(TNaleznoscZobowiazanieBrakOdsetek))]
        public object Item;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieOdsetki
    {
        [XmlElement("Pozycja")]
        public TNaleznoscZobowiazanieOdsetkiPozycja[] Pozycja;
        public decimal stawka;
        [XmlAttribute]
        public int rodzaj;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieOdsetkiPozycja
    {
        public TNaleznoscZobowiazanieOdsetkiPozycjaOkres Okres;
        public decimal Kwota;
        [XmlElement(DataType = "date")]
        public DateTime OdsetkiDniaOd;
        public decimal KwotaOdsetek;
        [XmlIgnore]
        public bool KwotaOdsetekSpecified;
        [XmlIgnore]
        public bool DochodzicDniaDoSpecified;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieOdsetkiPozycjaOkres
    {
        [XmlElement(DataType = "date")]
        public DateTime DniaOd;
        [XmlIgnore]
        public bool DniaDoSpecified;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieBrakOdsetek
    {
        [XmlElement("Pozycja")]
        public TNaleznoscZobowiazanieBrakOdsetekPozycja[] Pozycja;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieBrakOdsetekPozycja
    {
        public TNaleznoscZobowiazanieBrakOdsetekPozycjaOkres Okres;
        public decimal Kwota;
        [XmlIgnore]
        public bool OdsetkiDniaOdSpecified;
        [XmlIgnore]
        public bool KwotaOdsetekSpecified;
        [XmlIgnore]
        public bool DochodzicDniaDoSpecified;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieBrakOdsetekPozycjaOkres
    {
        [XmlElement(DataType = "date")]
        public DateTime DniaOd;
    }
    [Serializable]
    public class TNaleznoscDoreczenia
    {
        [XmlElement("KosztyUpomnienia")]
        public TNaleznoscDoreczeniaKosztyUpomnienia[] Items;
    }
    [Serializable]
    public class TNaleznoscDoreczeniaKosztyUpomnienia
    {
        [XmlAttribute(DataType = "date")]
        public DateTime dataDoreczenia;
        [XmlText]
        public decimal Value;
    }
    [Serializable]
    public class TTW1Wierzyciel
    {
        public string Nazwa;
        public TAdresPolski Adres;
        public string NIP;
        public string REGON;
        public TTW1WierzycielBeneficjent Beneficjent;
        public TTW1WierzycielWniosekOWszczecie WniosekOWszczecie;
        [XmlAttribute]
        public string kodWierzyciela;
    }
    [Serializable]
    public class TTW1WierzycielBeneficjent
    {
        public string Nazwa;
        public TAdresPolski Adres;
        public string NrRachunkuPL;
    }
}
