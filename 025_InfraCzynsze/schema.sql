-- Tabele modułu CZYNSZE (Czynsze.dll), napisane z SQL w kodzie.

-- CZParGlob: parametry globalne czynszów (CZParGlob.cs)
CREATE TABLE CZParGlob (
    SyParam varchar(50) NOT NULL PRIMARY KEY,
    LpPrezentacji int NULL,
    NaParam varchar(255) NULL,
    WartoscParam varchar(255) NULL,
    Oper varchar(50) NULL,
    DataCzas datetime NULL
);

-- CZAlgorytmy (CZAlgorytmy.cs)
CREATE TABLE CZAlgorytmy (
    NrAlgorytmu smallint NOT NULL,
    OpisFunkcji varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZAlgorytmy PRIMARY KEY (NrAlgorytmu)
);

-- CZBudynki (BuildingRecord.cs)
CREATE TABLE CZBudynki (
    KodBudynku varchar(100) NOT NULL,
    KodMiasta smallint NULL,
    KodUlicy smallint NULL,
    LiczbaWejsc smallint NULL,
    NrDomuOd varchar(100) NULL,
    NrDomuDo varchar(100) NULL,
    NumeryDomow varchar(100) NULL,
    PKWiU varchar(100) NULL,
    NrDziałki varchar(100) NULL,
    Zabytek bit NULL,
    NrKsiegiWieczystej varchar(100) NULL,
    DataWprowadzDoEwidST datetime NULL,
    NrEwidST varchar(100) NULL,
    PowUzyt decimal(18,2) NULL,
    PowMieszkalna decimal(18,2) NULL,
    PowPiwnic decimal(18,2) NULL,
    PowGarazy decimal(18,2) NULL,
    PowStrychow decimal(18,2) NULL,
    PowWspolne decimal(18,2) NULL,
    PowGrzewcza decimal(18,2) NULL,
    PowReklam decimal(18,2) NULL,
    LiczbaKondygnacji smallint NULL,
    LiczbaWind smallint NULL,
    PowTerenowZielonych decimal(18,2) NULL,
    PowKomorek decimal(18,2) NULL,
    CO bit NULL,
    Gaz bit NULL,
    Kanalizacja bit NULL,
    ZimnaWoda bit NULL,
    CieplaWoda bit NULL,
    Strefa varchar(100) NULL,
    CzyKomercyjny bit NULL,
    KOB varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZBudynki PRIMARY KEY (KodBudynku)
);

-- CZCennikiBudynki (CZCennikiBudynki.cs)
CREATE TABLE CZCennikiBudynki (
    NrCennika smallint NOT NULL,
    KodBudynku varchar(100) NOT NULL,
    KodSkladnika varchar(100) NOT NULL,
    DataCeny datetime NOT NULL,
    JM varchar(100) NULL,
    CenaNetto decimal(18,2) NULL,
    StawkaVat varchar(100) NULL,
    ProcVat decimal(18,2) NULL,
    CenaBrutto decimal(18,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZCennikiBudynki PRIMARY KEY (NrCennika, KodBudynku, KodSkladnika, DataCeny)
);

-- CZCennikiNazwy (CZCennikiNazwy.cs)
CREATE TABLE CZCennikiNazwy (
    NrCennika smallint NOT NULL,
    NazwaCennika varchar(100) NULL,
    JakLiczycVat char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZCennikiNazwy PRIMARY KEY (NrCennika)
);

-- CZDoplaty (CZDoplaty.cs)
CREATE TABLE CZDoplaty (
    SySlowLokatora varchar(100) NOT NULL,
    SyKthLokatora varchar(100) NOT NULL,
    KodBudynku varchar(100) NOT NULL,
    NrDomu varchar(100) NOT NULL,
    NrLokalu varchar(100) NOT NULL,
    RokOd int NOT NULL,
    McOd int NOT NULL,
    RokDo int NULL,
    McDo int NULL,
    RodzajDoplaty varchar(100) NULL,
    KwotaMc decimal(18,2) NULL,
    IloscMcy smallint NULL,
    SySlowPlatnika varchar(100) NULL,
    SyKthPlatnika varchar(100) NULL,
    KontoWN varchar(100) NULL,
    KontoMA varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZDoplaty PRIMARY KEY (SySlowLokatora, SyKthLokatora, KodBudynku, NrDomu, NrLokalu, RokOd, McOd)
);

-- CZFormyWlasnosci (CZFormyWlasnosci.cs)
CREATE TABLE CZFormyWlasnosci (
    KodFormyWlasnosci varchar(100) NOT NULL,
    NazwaFormyWlasnosci varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZFormyWlasnosci PRIMARY KEY (KodFormyWlasnosci)
);

-- CZGrupySkladnikow (CZGrupySkladnikow.Methods.cs)
CREATE TABLE CZGrupySkladnikow (
    TypGrupy char(1) NOT NULL,
    GrupaSkladnikow varchar(100) NOT NULL,
    NzGrupy varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZGrupySkladnikow PRIMARY KEY (TypGrupy, GrupaSkladnikow)
);

-- CZIlosciMc (CZIlosciMc.cs)
CREATE TABLE CZIlosciMc (
    Rok smallint NOT NULL,
    Mc smallint NOT NULL,
    KodBudynku varchar(100) NOT NULL,
    NrDomu varchar(100) NOT NULL,
    NrLokalu varchar(100) NOT NULL,
    LpLokatora smallint NOT NULL,
    DataUzytkowaniaOd datetime NULL,
    DataUzytkowaniaDo datetime NULL,
    PowOgolem decimal(18,2) NULL,
    PowUzyt decimal(18,2) NULL,
    PowMieszkalna decimal(18,2) NULL,
    PowGarazu decimal(18,2) NULL,
    PowGrzewcza decimal(18,2) NULL,
    PowKomorki decimal(18,2) NULL,
    PowPiwnicy decimal(18,2) NULL,
    PowDodatkowa decimal(18,2) NULL,
    PowReklamy decimal(18,2) NULL,
    IlOsob smallint NULL,
    NormaZW decimal(18,2) NULL,
    NormaCW decimal(18,2) NULL,
    NormaCO decimal(18,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZIlosciMc PRIMARY KEY (Rok, Mc, KodBudynku, NrDomu, NrLokalu, LpLokatora)
);

-- CZLokale (CZLokale.cs)
CREATE TABLE CZLokale (
    KodBudynku varchar(100) NOT NULL,
    NrDomu varchar(100) NOT NULL,
    NrLokalu varchar(100) NOT NULL,
    Kondygnacja smallint NULL,
    DataWprowadzDoEwidST datetime NULL,
    DataZdjeciaZEwidST datetime NULL,
    IloscIzb smallint NULL,
    IloscPomDodat smallint NULL,
    PowOgolem decimal(18,2) NULL,
    PowUzyt decimal(18,2) NULL,
    PowMieszkalna decimal(18,2) NULL,
    PowGarazy decimal(18,2) NULL,
    PowGrzewcza decimal(18,2) NULL,
    PowKomorek decimal(18,2) NULL,
    PowPiwnic decimal(18,2) NULL,
    PowDodatkowa decimal(18,2) NULL,
    PowReklamy decimal(18,2) NULL,
    CO bit NULL,
    Elektrycznosc bit NULL,
    Gaz bit NULL,
    Kanalizacja bit NULL,
    ZimnaWoda bit NULL,
    CieplaWoda bit NULL,
    OpisLokalu varchar(255) NULL,
    RodzajWpisu char(1) NULL,
    DataObowOd datetime NULL,
    Standard decimal(18,2) NULL,
    TypZasobu varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZLokale PRIMARY KEY (KodBudynku, NrDomu, NrLokalu)
);

-- CZLokaleZmiany (CZLokaleZmiany.cs)
CREATE TABLE CZLokaleZmiany (
    KodBudynku varchar(100) NOT NULL,
    NrDomu varchar(100) NOT NULL,
    NrLokalu varchar(100) NOT NULL,
    DataObowOd datetime NOT NULL,
    Kondygnacja smallint NULL,
    DataWprowadzDoEwidST datetime NULL,
    DataZdjeciaZEwidST datetime NULL,
    IloscIzb smallint NULL,
    PowOgolem decimal(18,2) NULL,
    PowUzyt decimal(18,2) NULL,
    PowMieszkalna decimal(18,2) NULL,
    PowGarazy decimal(18,2) NULL,
    PowGrzewcza decimal(18,2) NULL,
    PowKomorek decimal(18,2) NULL,
    CO bit NULL,
    Gaz bit NULL,
    Kanalizacja bit NULL,
    ZimnaWoda bit NULL,
    CieplaWoda bit NULL,
    OpisLokalu varchar(255) NULL,
    TypZasobu varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZLokaleZmiany PRIMARY KEY (KodBudynku, NrDomu, NrLokalu, DataObowOd)
);

-- CZLokatorzy (CZLokatorzy.cs)
CREATE TABLE CZLokatorzy (
    KodBudynku varchar(100) NOT NULL,
    NrDomu varchar(100) NOT NULL,
    NrLokalu varchar(100) NOT NULL,
    LpLokatora smallint NOT NULL,
    KodFormyWlasnosci varchar(100) NULL,
    WlascicielSySlow varchar(100) NULL,
    WlascicielSyKth varchar(100) NULL,
    NajemcaSySlow varchar(100) NULL,
    NajemcaSyKth varchar(100) NULL,
    DataZasiedlenia datetime NULL,
    DataWykupu datetime NULL,
    DataZwolnienia datetime NULL,
    DataUmowy datetime NULL,
    KwotaKaucji decimal(18,2) NULL,
    DataWplatyKaucji datetime NULL,
    Branza varchar(100) NULL,
    ProcentWspolwlasnosci decimal(18,2) NULL,
    NrUmowy varchar(100) NULL,
    NrKsiegiWieczystej varchar(100) NULL,
    PlatnikWlascicielNajemca varchar(100) NULL,
    CenyNettoBrutto varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZLokatorzy PRIMARY KEY (KodBudynku, NrDomu, NrLokalu, LpLokatora)
);

-- CZLokatorzyZmiany (CZLokatorzyZmiany.cs)
CREATE TABLE CZLokatorzyZmiany (
    KodBudynku varchar(100) NOT NULL,
    NrDomu varchar(100) NOT NULL,
    NrLokalu varchar(100) NOT NULL,
    LpLokatora smallint NOT NULL,
    DataObowOd datetime NOT NULL,
    RodzajWpisu varchar(100) NULL,
    IloscOsob smallint NULL,
    NormaZW decimal(18,2) NULL,
    NormaCW decimal(18,2) NULL,
    NormaCO decimal(18,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZLokatorzyZmiany PRIMARY KEY (KodBudynku, NrDomu, NrLokalu, LpLokatora, DataObowOd)
);

-- CZNaliczeniaMc (CZNaliczeniaMc.cs)
CREATE TABLE CZNaliczeniaMc (
    Rok smallint NOT NULL,
    Mc smallint NOT NULL,
    KodBudynku varchar(100) NOT NULL,
    NrDomu varchar(100) NOT NULL,
    NrLokalu varchar(100) NOT NULL,
    LpLokatora smallint NOT NULL,
    NrDowodu varchar(100) NOT NULL,
    KodSkladnika varchar(100) NOT NULL,
    RokKorygowany smallint NOT NULL,
    McKorygowany smallint NOT NULL,
    SySlowPlatnika varchar(100) NULL,
    SyKthPlatnika varchar(100) NULL,
    RodzajNaleznosci varchar(100) NULL,
    RodzajPoboru varchar(100) NULL,
    Ilosc decimal(18,2) NULL,
    CenaNetto decimal(18,2) NULL,
    CenaBrutto decimal(18,2) NULL,
    PozVat varchar(100) NULL,
    ProcVat smallint NULL,
    WartoscNetto decimal(18,2) NULL,
    WartoscBrutto decimal(18,2) NULL,
    WartoscVat decimal(18,2) NULL,
    CzyDokumentKorekty bit NULL,
    RodzajDokumentu varchar(100) NULL,
    KodObliczen char(1) NULL,
    CzyPozKorygowana bit NULL,
    NrDowKoryg varchar(100) NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    SyRejestru varchar(100) NULL,
    DataWystawienia datetime NULL,
    TerminZap datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZNaliczeniaMc PRIMARY KEY (Rok, Mc, KodBudynku, NrDomu, NrLokalu, LpLokatora, NrDowodu, KodSkladnika, RokKorygowany, McKorygowany)
);

-- CZSkladniki (CZSkladniki.cs)
CREATE TABLE CZSkladniki (
    KodSkladnika varchar(100) NOT NULL,
    TypSkladnika char(1) NULL,
    NazwaSkladnika varchar(100) NULL,
    NrAlgorytmu smallint NULL,
    JMiary varchar(100) NULL,
    NrCennika smallint NULL,
    CzestotliwoscWyliczania smallint NULL,
    RodzajRozrachunku char(1) NULL,
    RodzajNaleznosci varchar(100) NULL,
    DrukowacNaFakt bit NULL,
    GrupaOplatDoFaktury varchar(100) NULL,
    GrupaOplatDoZawiad varchar(100) NULL,
    GrupaOplatDoKosztow varchar(100) NULL,
    WarGlobTypLokalu varchar(100) NULL,
    WarGlobKodBudynku varchar(100) NULL,
    WarGlobStrefa varchar(100) NULL,
    SWW varchar(100) NULL,
    PKWiU varchar(100) NULL,
    PozVat varchar(100) NULL,
    JakLiczycVat char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZSkladniki PRIMARY KEY (KodSkladnika)
);

-- CZSlUlic (CZSlUlic.cs)
CREATE TABLE CZSlUlic (
    KodMiasta smallint NOT NULL,
    KodUlicy smallint NOT NULL,
    Ulica varchar(100) NULL,
    KodPocztowy varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZSlUlic PRIMARY KEY (KodMiasta, KodUlicy)
);

-- CZSlowniki (Czynsze.cs)
CREATE TABLE CZSlowniki (
    Typ varchar(100) NOT NULL,
    Kod varchar(100) NOT NULL,
    Nazwa varchar(100) NULL,
    Liczba1 decimal(18,2) NULL,
    Liczba2 decimal(18,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZSlowniki PRIMARY KEY (Typ, Kod)
);

-- CZTypyLokali (CZTypyLokali.cs)
CREATE TABLE CZTypyLokali (
    TypLokalu varchar(100) NOT NULL,
    NazwaTypu varchar(100) NULL,
    Liczba1 decimal(18,2) NULL,
    Liczba2 decimal(18,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZTypyLokali PRIMARY KEY (TypLokalu)
);

-- CZWymiary (CZWymiary.cs)
CREATE TABLE CZWymiary (
    KodBudynku varchar(100) NOT NULL,
    NrDomu varchar(100) NOT NULL,
    NrLokalu varchar(100) NOT NULL,
    LpLokatora smallint NOT NULL,
    DataZmianyWymiaru datetime NOT NULL,
    TypSkladnika char(1) NOT NULL,
    KodSkladnika varchar(100) NOT NULL,
    CzyJest bit NULL,
    ProcCeny decimal(18,2) NULL,
    CenaNetto decimal(18,2) NULL,
    CenaBrutto decimal(18,2) NULL,
    Ilosc decimal(18,2) NULL,
    WartoscNetto decimal(18,2) NULL,
    WartoscBrutto decimal(18,2) NULL,
    DataWaznosciSkladnika datetime NULL,
    DataUmowyDecyzji datetime NULL,
    NrUmowyDecyzji varchar(100) NULL,
    KwotaUmowyOgolem decimal(18,2) NULL,
    IlMcySplaty smallint NULL,
    OdDnia datetime NULL,
    DzienPlatnosci smallint NULL,
    SySlowPlatnika varchar(100) NULL,
    SyKthPlatnika varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZWymiary PRIMARY KEY (KodBudynku, NrDomu, NrLokalu, LpLokatora, DataZmianyWymiaru, TypSkladnika, KodSkladnika)
);

-- CZZarzadcy (CntrlCZZarzadcy.cs)
CREATE TABLE CZZarzadcy (
    KodBudynku varchar(100) NOT NULL,
    ZarzadcaSySlow varchar(100) NULL,
    ZarzadcaSyKth varchar(100) NULL,
    ZarzadcaNazwa varchar(100) NULL,
    ZarzadcaKonto varchar(100) NULL,
    DataRozpoczecia datetime NULL,
    DataZakonczenia datetime NULL,
    Wspolnota bit NULL,
    WspolnotaKonto varchar(100) NULL,
    WspolnotaKontoFunuszRemontowy varchar(100) NULL,
    WspolnotaPlaciVAT bit NULL,
    WspolnotaNIP varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CZZarzadcy PRIMARY KEY (KodBudynku)
);
GO

-- Dane instalacyjne: wydruki, które moduł otwiera oknem wydruku Wydruki.dll (FrmWyborUstawien, FrmWydruk), w wykazie
-- wydruków po polsku (tabele wydruków w 010_Wydruki/schema.sql); klucz uprawnienia to prawo funkcji, która je otwiera.
INSERT INTO XWydrukiWykJez (SyJezyka, SymbolModulu, SymbolWydruku, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy, OperZaloz, DataCzasZaloz, Oper, DataCzas) VALUES
('PL', 'CZM', 'CZ-EL-001', '1.0', 'Lista lokali w ewidencji', '', '', '', 'Lista lokali w ewidencji', 0, 0, '', 'CZYNSZE-SLOWNIKI-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'CZM', 'CZ-EL-002', '1.0', 'Lista lokali - pustostanów w ewidencji', '', '', '', 'Lista lokali - pustostanów w ewidencji', 0, 0, '', 'CZYNSZE-SLOWNIKI-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'CZM', 'CZ-LO-001', '1.0', 'Lista lokatorów w ewidencji', '', '', '', 'Lista lokatorów w ewidencji', 0, 0, '', 'CZYNSZE-SLOWNIKI-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'CZM', 'CZ-OL-001', '1.0', 'Lista opłat lokatorów', '', '', '', 'Lista opłat lokatorów', 0, 0, '', 'CZYNSZE-SLOWNIKI-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'CZM', 'CZ-OL-002', '1.0', 'Lista opłat lokatorów za miesiąc', '', '', '', 'Lista opłat lokatorów za miesiąc', 0, 0, '', 'CZYNSZE-SLOWNIKI-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
