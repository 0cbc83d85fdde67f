-- Tabele modułu KASA (Kasa.dll) w postaci SQL Servera, którą czyta też SQLite. Kolumny i typy z poleceń klas
-- KASA* (DbType parametrów: Int16 -> smallint, AnsiString -> varchar, StringFixedLength -> char) i z DataSetów modułu.

-- Parametry kasy (rejestru kasowego FKRejestry) w okresie: zakres ewidencji, bilans otwarcia, wspólna numeracja KP/KW.
CREATE TABLE KASAParametry (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    Zaklad varchar(10) NULL,
    WylacznaGrupaKth varchar(10) NULL,
    WylacznaGrupaOsoby varchar(10) NULL,
    DataBO datetime NULL,
    BOWn decimal(15,2) NULL,
    BOMa decimal(15,2) NULL,
    Nr1Raportu int NULL,
    NrOstatniKP int NULL,
    NrOstatniKW int NULL,
    SyDokZaplaty varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KASAParametry PRIMARY KEY (OkresO, SyRejestru)
)
GO

-- Słownik ogólny rodzajów dokumentów kasowych; Dzialanie 'P' przychód / 'R' rozchód, ZakresNalZob ' ', 'N', 'Z'.
CREATE TABLE KASASlowRodzajeDok (
    SyRodzDokumentu varchar(10) NOT NULL,
    NazwaDokumentu varchar(60) NULL,
    Dzialanie char(1) NULL,
    ZakresNalZob char(1) NULL,
    WskaznikDrukowania bit NULL,
    IleEgzemplarzy int NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KASASlowRodzajeDok PRIMARY KEY (SyRodzDokumentu)
)
GO

-- Rodzaje dokumentów przypisane do kas w okresie, z numeracją własną i schematem dekretacji.
CREATE TABLE KASARodzajeDok (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    SyRodzDokumentu varchar(10) NOT NULL,
    Dzialanie char(1) NULL,
    NumeracjaWlasna bit NULL,
    NrOstatniDokumentu int NULL,
    SySchematu varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KASARodzajeDok PRIMARY KEY (OkresO, SyRejestru, SyRodzDokumentu)
)
GO

-- Raporty kasowe (obroty dzienne) kasy, po podrejestrze (obiekt ewidencyjny SySlowObEw/SyAnalObEw).
CREATE TABLE KASARaportyObroty (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    NrKolejnyRK int NOT NULL,
    SySlowObEw varchar(10) NOT NULL,
    SyAnalObEw varchar(20) NOT NULL,
    DataOtwarcia datetime NULL,
    DataZamkniecia datetime NULL,
    SyWaluty varchar(3) NULL,
    StanPoczWn decimal(15,2) NULL,
    StanPoczMa decimal(15,2) NULL,
    ObrotyWn decimal(15,2) NULL,
    ObrotyMa decimal(15,2) NULL,
    IloscPozWn int NULL,
    IloscPozMa int NULL,
    WskaznikDekretacji bit NULL,
    WskaznikZamkniecia bit NULL,
    NrDowoduFK varchar(20) NULL,
    KasjerOtwiera varchar(20) NULL,
    KasjerZamyka varchar(20) NULL,
    OperDekretuje varchar(20) NULL,
    DataDekretacji datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KASARaportyObroty PRIMARY KEY (OkresO, SyRejestru, NrKolejnyRK, SySlowObEw, SyAnalObEw)
)
GO

-- Dokumenty (KP/KW) raportu kasowego.
CREATE TABLE KASADokumentyNaglowki (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    NrKolejnyRK int NOT NULL,
    LpPozycjiRaportu int NOT NULL,
    SySlowObEw varchar(10) NULL,
    SyAnalObEw varchar(20) NULL,
    SyRodzDokumentu varchar(10) NULL,
    NrDokumentu int NULL,
    DataOperacji datetime NULL,
    Dzialanie char(1) NULL,
    SySlowKthOsoby varchar(10) NULL,
    SyKth varchar(20) NULL,
    NrEwidOsoby int NULL,
    NazwaKthOsoby varchar(255) NULL,
    AdresKthOsoby varchar(255) NULL,
    KwotaWn decimal(15,2) NULL,
    KwotaMa decimal(15,2) NULL,
    WskaznikDekretacji bit NULL,
    WskaznikDrukowania bit NULL,
    DataKursuWaluty datetime NULL,
    KursWaluty decimal(15,4) NULL,
    KwotaOperacjiPLN decimal(15,2) NULL,
    DataPrzeliczeniaPLN datetime NULL,
    NazwiskoImieKlienta varchar(100) NULL,
    RodzDokIdKlienta varchar(20) NULL,
    NrDokIdKlienta varchar(30) NULL,
    OrganWydajacyDokId varchar(100) NULL,
    OperKasjer varchar(20) NULL,
    NazwiskoImieKasjera varchar(100) NULL,
    BlokadaEdycji bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KASADokumentyNaglowki PRIMARY KEY (OkresO, SyRejestru, NrKolejnyRK, LpPozycjiRaportu)
)
GO

-- Pozycje (operacje) dokumentów raportu kasowego.
CREATE TABLE KASADokumentyPozycje (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    NrKolejnyRK int NOT NULL,
    LpPozycjiRaportu int NOT NULL,
    LpOperacji smallint NOT NULL,
    KwotaWn decimal(15,2) NULL,
    KwotaMa decimal(15,2) NULL,
    TrescOperacji varchar(255) NULL,
    SyDokRozrach varchar(10) NULL,
    NrDokumentuKth varchar(60) NULL,
    InfoDotyczy varchar(255) NULL,
    SySlowDotyczy varchar(10) NULL,
    SyAnalDotyczy varchar(20) NULL,
    OperKasjer varchar(20) NULL,
    NazwiskoImieKasjera varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KASADokumentyPozycje PRIMARY KEY (OkresO, SyRejestru, NrKolejnyRK, LpPozycjiRaportu, LpOperacji)
)
GO

-- Grupy osób kadrowych (XGrXKOPNag), z których kasa wybiera osoby.
CREATE TABLE XGrXKOPNag (
    SyGrupy varchar(10) NOT NULL,
    SyGrupy2 varchar(10) NOT NULL,
    Kategoria char(1) NULL,
    NzGrupy varchar(60) NULL,
    OpisGrupy varchar(255) NULL,
    Czy2Poziomy bit NULL,
    CzySkladki bit NULL,
    CzyUdzialy bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XGrXKOPNag PRIMARY KEY (SyGrupy, SyGrupy2)
)
GO

-- Dane instalacyjne: wydruki, które moduł otwiera oknem wydruku Wydruki.dll (FrmWyborUstawien, FrmWydruk), w wykazie
-- wydruków po polsku (tabele wydruków w 010_Wydruki/schema.sql); klucz uprawnienia to prawo funkcji, która je otwiera.
INSERT INTO XWydrukiWykJez (SyJezyka, SymbolModulu, SymbolWydruku, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy, OperZaloz, DataCzasZaloz, Oper, DataCzas) VALUES
('PL', 'KA', 'KA-RK-001', '1.0', 'Raport kasowy', '', '', '', 'Raport kasowy', 0, 0, '', 'KA-KASA-RAPORT', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
