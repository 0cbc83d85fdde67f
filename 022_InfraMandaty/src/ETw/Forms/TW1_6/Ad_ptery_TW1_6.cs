namespace ETw.Forms.TW1_6
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2021/05/18/10639/")]
    public enum TTW1Pouczenie
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Środkami egzekucyjnymi stosowanymi w egzekucji należności pieniężnych są egzekucje: z" +
            " pieniędzy, z wynagrodzenia za pracę, ze świadczeń z zaopatrzenia emerytalnego o" +
            "raz z ubezpieczenia społecznego, a także z renty socjalnej, z rachunków bankowyc" +
            "h, z innych wierzytelności pieniężnych, z praw z instrumentów finansowych w rozu" +
            "mieniu przepisów o obrocie instrumentami finansowymi, zapisanych na rachunku pap" +
            "ierów wartościowych lub innym rachunku oraz z wierzytelności z rachunku pieniężn" +
            "ego służącego do obsługi takich rachunków, z papierów wartościowych niezapisanyc" +
            "h na rachunku papierów wartościowych, z praw majątkowych zarejestrowanych w reje" +
            "strze akcjonariuszy, z weksla, z autorskich praw majątkowych i praw pokrewnych or" +
            "az z praw własności przemysłowej, z udziału w spółce z ograniczoną odpowiedzialno" +
            "ścią, z pozostałych praw majątkowych, z ruchomości oraz z nieruchomości. Zobowią" +
            "zanemu przysługuje prawo wniesienia do wierzyciela, za pośrednictwem organu egze" +
            "kucyjnego, zarzutu w sprawie egzekucji administracyjnej. Zarzut w sprawie egzekuc" +
            "ji administracyjnej winien określać istotę i zakres żądania oraz dowody uzasadnia" +
            "jące to żądanie (art. 33 § 1, 2 i 4 ustawy). Wniesienie przez zobowiązanego zarzut" +
            "u w sprawie egzekucji administracyjnej, nie później niż w terminie 7 dni od dnia" +
            " doręczenia odpisu/ wydruku tytułu wykonawczego, zawiesza postępowanie egzekucyjn" +
            "e w całości albo w części z dniem doręczenia tego zarzutu organowi egzekucyjnemu" +
            " do czasu zawiadomienia tego organu o wydaniu ostatecznego postanowienia w spraw" +
            "ie tego zarzutu (art. 35 § 1 ustawy). Wniesienie zarzutu w sprawie egzekucji admi" +
            "nistracyjnej po terminie 7 dni od dnia doręczenia odpisu/ wydruku tytułu wykonawc" +
            "zego nie zawiesza postępowania egzekucyjnego. Wierzyciel po otrzymaniu zarzutu w " +
            "sprawie egzekucji administracyjnej może w uzasadnionych przypadkach wystąpić z w" +
            "nioskiem o podjęcie zawieszonego postępowania egzekucyjnego w całości albo w częś" +
            "ci (art. 35 § 1a ustawy). W przypadku zmienionego tytułu wykonawczego nie przysług" +
            "uje prawo zgłoszenia zarzutu w sprawie egzekucji administracyjnej. Zarzut w sprawi" +
            "e egzekucji administracyjnej wnosi się nie później niż: 1) w terminie 30 dni od dn" +
            "ia wyegzekwowania w całości obowiązku, kosztów upomnienia kosztów egzekucyjnych; " +
            "2) do dnia zapłaty w całości należności pieniężnej, odsetek z tytułu niezapłaceni" +
            "a jej w terminie, kosztów upomnienia i kosztów egzekucyjnych; 3) w terminie 7 dni" +
            " od dnia doręczenia zobowiązanemu postanowienia o umorzeniu postępowania egzekucy" +
            "jnego w całości albo w części. Zobowiązany ma obowiązek niezwłocznie zawiadomić o" +
            "rgan egzekucyjny o zmianie adresu miejsca zamieszkania lub siedziby. W razie niewy" +
            "konania tego obowiązku doręczenie pisma organu egzekucyjnego pod dotychczasowym a" +
            "dresem jest skuteczne (art. 36 § 3 pkt 2 i § 4 ustawy). Na zobowiązanego, który n" +
            "ie zawiadomił organu egzekucyjnego o zmianie adresu miejsca zamieszkania lub siedz" +
            "iby, może być nałożona kara pieniężna (art. 168d § 3 pkt 1 lit. a tiret pierwsze u" +
            "stawy). Jeżeli w części A wpisano jako zobowiązanych dane małżonków, tytuł wykonaw" +
            "czy stanowi podstawę przeprowadzenia egzekucji administracyjnej z ich majątku wsp" +
            "ólnego i ich majątków osobistych. Jeżeli w części B wpisano dane małżonka zobowiąz" +
            "anego tytuł wykonawczy stanowi podstawę do przeprowadzenia egzekucji administracyj" +
            "nej z majątku wspólnego małżonków i majątku osobistego zobowiązanego, z wyłączenie" +
            "m majątku osobistego małżonka wskazanego w części B. Tytuł wykonawczy stanowi pods" +
            "tawę do prowadzenia egzekucji z majątku osobistego zobowiązanego i majątku wspólne" +
            "go zobowiązanego i jego małżonka, jeżeli zgodnie z odrębnymi przepisami odpowiedzi" +
            "alność zobowiązanego za należność pieniężną i odsetki z tytułu niezapłacenia jej w" +
            " terminie obejmuje majątek osobisty zobowiązanego i majątek wspólny zobowiązanego " +
            "i jego małżonka. W takim przypadku tytuł wykonawczy jest podstawą do prowadzenia e" +
            "gzekucji również kosztów upomnienia oraz kosztów egzekucyjnych powstałych w postęp" +
            "owaniu egzekucyjnym prowadzonym na podstawie tego tytułu wykonawczego (art. 27e §" +
            " 1 i 2 ustawy). Małżonkowi zobowiązanego przysługuje prawo wniesienia wniosku do " +
            "organu egzekucyjnego o udzielenie informacji o aktualnej wysokości egzekwowanej na" +
            "leżności pieniężnej, odsetek z tytułu niezapłacenia jej w terminie, kosztów upomn" +
            "ienia i kosztów egzekucyjnych (art. 27e § 4 ustawy), a także wniesienia do wierzyc" +
            "iela, za pośrednictwem organu egzekucyjnego, sprzeciwu w sprawie odpowiedzialności" +
            " majątkiem wspólnym. W sprzeciwie określa się istotę i zakres żądania oraz dowody " +
            "uzasadniające to żądanie. Sprzeciw może być wniesiony jeden raz w postępowaniu eg" +
            "zekucyjnym (art. 27f § 3 ustawy). W przypadku egzekucji z nieruchomości wchodzącej" +
            " w skład majątku wspólnego zobowiązanego i jego małżonka sprzeciw wnosi się nie p" +
            "óźniej niż w terminie 14 dni od dnia doręczenia małżonkowi zobowiązanego wezwania " +
            "do zapłaty egzekwowanej należności pieniężnej wraz z odsetkami z tytułu niezapłaceni" +
            "a jej w terminie i kosztami egzekucyjnymi (art. 27f § 2 ustawy).")]
        EnforcementObjectionNotice,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2021/05/18/10639/")]
    public enum TTW1WierzycielWniosekOWszczecie
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Na podstawie art. 26 ustawy wnoszę o wszczęcie egzekucji administracyjnej")]
        Napodstawieart26ustawywnoszęowszczęcieegzekucjiadministracyjnej,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/meta/2009/11/16/")]
    public enum TypDaty
    {
        
        /// <remarks/>
        dostepnyPo,
        
        /// <remarks/>
        opublikowany,
        
        /// <remarks/>
        stworzony,
        
        /// <remarks/>
        uzyskany,
        
        /// <remarks/>
        otrzymany,
        
        /// <remarks/>
        wyslany,
        
        /// <remarks/>
        zaakceptowany,
        
        /// <remarks/>
        zatwierdzony,
        
        /// <remarks/>
        zmodyfikowany,
        
        /// <remarks/>
        datySkrajne,
        
        /// <remarks/>
        zdarzenia,
        
        /// <remarks/>
        waznosci,
        
        /// <remarks/>
        odrzucony,
        
        /// <remarks/>
        inna,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/osoba/2009/11/16/")]
    [System.Xml.Serialization.XmlRootAttribute("WyksztalceniePoziom", Namespace="http://crd.gov.pl/xml/schematy/osoba/2009/11/16/", IsNullable=false)]
    public enum WyksztalceniePoziomTyp
    {
        /// <remarks/>
        wyższe,

        /// <remarks/>
        policealne,

        /// <remarks/>
        średnie,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("zasadnicze zawodowe")]
        zasadniczezawodowe,

        /// <remarks/>
        gimnazjalne,

        /// <remarks/>
        podstawowe,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("niepełne podstawowe")]
        niepełnepodstawowe,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("nie podlega obowiązkowi szkolnemu")]
        niepodlegaobowiązkowiszkolnemu,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/struktura/2009/11/16/")]
    public enum ZalacznikKodowanieTyp
    {
        
        /// <remarks/>
        URI,
        
        /// <remarks/>
        base64,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/struktura/2009/11/16/")]
    public enum kodowanieTyp
    {
        
        /// <remarks/>
        base64,
        
        /// <remarks/>
        URI,
        
        /// <remarks/>
        XML,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/osoba/2009/11/16/")]
    public enum rodzajCzlonuTyp
    {
        
        /// <remarks/>
        pierwszy,
        
        /// <remarks/>
        drugi,
        
        /// <remarks/>
        trzeci,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/struktura/2009/11/16/")]
    public enum rodzajTyp
    {
        
        /// <remarks/>
        decyzja,
        
        /// <remarks/>
        wniosek,
        
        /// <remarks/>
        pismo,
        
        /// <remarks/>
        inny,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/adres/2009/11/09/")]
    public enum rodzajUlicyTyp
    {
        
        /// <remarks/>
        ulica,
        
        /// <remarks/>
        plac,
        
        /// <remarks/>
        rondo,
        
        /// <remarks/>
        aleja,
        
        /// <remarks/>
        skwer,
        
        /// <remarks/>
        inna,
    }
}
