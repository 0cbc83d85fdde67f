-- Tabele modułu MELVONIA (Melvonia.dll) w postaci SQL Servera, którą czyta też SQLite (SqliteDostepBd.NowaBaza /
-- WykonajSkrypt). Kolumny i typy z poleceń klas EM*/IS* (DbType parametrów: Int16 -> smallint, AnsiString ->
-- varchar, Paczka(wartość, 10, n) -> decimal z n miejscami) i z typowanych DataSetów modułu.

-- Magazyny okresu (słownik XSM); MetodaWyceny: '0'..'5' (EMMagazyny.MetodaWycenyNapisy).
CREATE TABLE EMMagazyny (
    OkresO smallint NOT NULL,
    SySlow varchar(3) NULL,
    SyZak varchar(10) NULL,
    SyMag varchar(3) NOT NULL,
    NaMag varchar(60) NULL,
    Lokalizacja varchar(60) NULL,
    MetodaWyceny char(1) NULL,
    Etapy bit NULL,
    LpDz smallint NULL,
    DataInwent datetime NULL,
    Opis varchar(255) NULL,
    Status varchar(3) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMMagazyny PRIMARY KEY (OkresO, SyMag)
)
GO

-- Typy dokumentów (XSDok, symbol modułu) przypisane do magazynów.
CREATE TABLE EMMagDok (
    OkresO smallint NOT NULL,
    SyMag varchar(3) NOT NULL,
    SyDok varchar(10) NOT NULL,
    SymbolModulu varchar(10) NULL,
    Aktywny bit NULL,
    Opis varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMMagDok PRIMARY KEY (OkresO, SyMag, SyDok)
)
GO

-- Typy (XTA), rodzaje (XRA), parametry rodzajów (XPA) i grupy (XGA) asortymentów.
CREATE TABLE EMTypyAsort (
    OkresO smallint NOT NULL,
    SyTypAs varchar(10) NOT NULL,
    SySlow varchar(3) NULL,
    NaTypAs varchar(60) NULL,
    Opis varchar(255) NULL,
    Status varchar(3) NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMTypyAsort PRIMARY KEY (OkresO, SyTypAs)
)
GO

CREATE TABLE EMParRoAsort (
    OkresO smallint NOT NULL,
    SyParRoAs varchar(10) NOT NULL,
    SySlow varchar(3) NULL,
    NaParRoAs varchar(60) NULL,
    Opis varchar(255) NULL,
    Status varchar(3) NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMParRoAsort PRIMARY KEY (OkresO, SyParRoAs)
)
GO

CREATE TABLE EMRoAsort (
    OkresO smallint NOT NULL,
    SyParRoAs varchar(10) NULL,
    SyRoAs varchar(10) NOT NULL,
    SySlow varchar(3) NULL,
    NaRoAs varchar(60) NULL,
    Opis varchar(255) NULL,
    Status varchar(3) NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMRoAsort PRIMARY KEY (OkresO, SyRoAs)
)
GO

CREATE TABLE EMGrAsort (
    OkresO smallint NOT NULL,
    SyGrAsort varchar(10) NOT NULL,
    SySlow varchar(3) NULL,
    NaGrAsort varchar(60) NULL,
    Opis varchar(255) NULL,
    Status varchar(3) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMGrAsort PRIMARY KEY (OkresO, SyGrAsort)
)
GO

-- Kartoteka indeksów materiałowych (KAIM) i jej dane INTRASTAT (ISKAIM, kody CN ISCN).
CREATE TABLE EMKAIM (
    OkresO smallint NOT NULL,
    SyMat varchar(30) NOT NULL,
    NaMat varchar(100) NULL,
    SyRoAs varchar(10) NULL,
    SyGrAsort varchar(10) NULL,
    SyTypAs varchar(10) NULL,
    SyJeMi varchar(10) NULL,
    JeMi2 varchar(10) NULL,
    JeMi3 varchar(10) NULL,
    JeMiW decimal(18, 5) NULL,
    Przel2 decimal(18, 5) NULL,
    Przel3 decimal(18, 5) NULL,
    PozVat varchar(5) NULL,
    ProcVat float NULL,
    ProcAkcyzy float NULL,
    PKWiU varchar(10) NULL,
    NrKatal varchar(30) NULL,
    Norma varchar(30) NULL,
    Gatunek varchar(30) NULL,
    OpisAs varchar(255) NULL,
    Status varchar(3) NULL,
    Aktywny bit NULL,
    OperOtw varchar(20) NULL,
    DataCzasOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMKAIM PRIMARY KEY (OkresO, SyMat)
)
GO

CREATE TABLE ISCN (
    SyCN int NOT NULL,
    NaSkroc varchar(60) NULL,
    SyJeMi varchar(10) NULL,
    CONSTRAINT PK_ISCN PRIMARY KEY (SyCN)
)
GO

CREATE TABLE ISKAIM (
    OkresO smallint NOT NULL,
    SyMat varchar(30) NOT NULL,
    Rok smallint NOT NULL,
    SyCN int NULL,
    OpisIS varchar(255) NULL,
    Status varchar(3) NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_ISKAIM PRIMARY KEY (OkresO, SyMat, Rok)
)
GO

-- Kartoteki magazynowe (asortyment w magazynie z wyróżnikiem ceny) i ich obroty miesięczne.
CREATE TABLE EMKaMa (
    OkresO smallint NOT NULL,
    SyMag varchar(3) NOT NULL,
    SyMat varchar(30) NOT NULL,
    WyrCen smallint NOT NULL,
    CenaEw decimal(18, 5) NULL,
    IBORR decimal(18, 3) NULL,
    WBORR money NULL,
    IBORRKor decimal(18, 3) NULL,
    WBORRKor money NULL,
    IloRezerw decimal(18, 3) NULL,
    Blokada bit NULL,
    Opis255 varchar(255) NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMKaMa PRIMARY KEY (OkresO, SyMag, SyMat, WyrCen)
)
GO

CREATE TABLE EMKaMaObroty (
    OkresO smallint NOT NULL,
    SyMag varchar(3) NOT NULL,
    SyMat varchar(30) NOT NULL,
    WyrCen smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    IloPrz decimal(18, 3) NOT NULL,
    IloPrzDys decimal(18, 3) NOT NULL,
    IloRoz decimal(18, 3) NOT NULL,
    IloRozDys decimal(18, 3) NOT NULL,
    WarPrz money NOT NULL,
    WarPrzDys money NOT NULL,
    WarRoz money NOT NULL,
    WarRozDys money NOT NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NOT NULL,
    CONSTRAINT PK_EMKaMaObroty PRIMARY KEY (OkresO, SyMag, SyMat, WyrCen, Rok, Mies)
)
GO

-- Dokumenty magazynowe (nagłówki) i ich pozycje.
CREATE TABLE EMDokOper (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    SyMag varchar(3) NOT NULL,
    SyDok varchar(10) NOT NULL,
    NrDok int NOT NULL,
    SymbolModulu varchar(10) NULL,
    ObrzaNrDok varchar(30) NULL,
    IdSprawy varchar(30) NULL,
    DzWyst datetime NULL,
    DzReal datetime NULL,
    Potw bit NULL,
    Akcept bit NULL,
    PrzeTran bit NULL,
    NFK bit NULL,
    Tresc varchar(255) NULL,
    SyStan varchar(10) NULL,
    SyMPK varchar(10) NULL,
    SyZlec varchar(20) NULL,
    SySlowKth varchar(3) NULL,
    SyKth varchar(20) NULL,
    PartSyMag varchar(3) NULL,
    PartSyMOd varchar(10) NULL,
    PartSyDok varchar(10) NULL,
    PartNrDok varchar(20) NULL,
    PartDzWyst datetime NULL,
    Akcja1 char(1) NULL,
    WEdycji bit NULL,
    OperEdycji varchar(20) NULL,
    DataCzasEdycji datetime NULL,
    Faktura bit NULL,
    OkresStatusRej int NULL,
    Opis varchar(255) NULL,
    OperOtw varchar(20) NULL,
    DataCzasOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMDokOper PRIMARY KEY (OkresO, Rok, Mies, SyMag, SyDok, NrDok)
)
GO

CREATE TABLE EMTran (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    SyMag varchar(3) NOT NULL,
    SyDok varchar(10) NOT NULL,
    NrDok int NOT NULL,
    LpDow int NOT NULL,
    SyMat varchar(30) NULL,
    WyrCen smallint NULL,
    Ilo decimal(18, 3) NULL,
    CenaEw decimal(18, 5) NULL,
    WarEw money NULL,
    LpDz smallint NULL,
    Przetran bit NULL,
    FILIFOData datetime NULL,
    FILIFONrKol int NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMTran PRIMARY KEY (OkresO, Rok, Mies, SyMag, SyDok, NrDok, LpDow)
)
GO

-- Okresy (miesiące) sprawozdawcze modułu; Status: N nieaktywny, O otwarty, ZW zamknięty wstępnie, ZK zamknięty.
-- Mies 0 - bilans otwarcia, 90 - bilans zamknięcia, 91 - korekty do bilansu zamknięcia.
CREATE TABLE EMOkresySprawozdawcze (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    SymbolModulu varchar(10) NULL,
    Status varchar(2) NULL,
    CzyPonowneOtwarcie bit NULL,
    Blokada bit NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    DataOstOper datetime NULL,
    OperZamkn varchar(20) NULL,
    DataZamkn datetime NULL,
    OperPonowneOtw varchar(20) NULL,
    DataPonowneOtw datetime NULL,
    OperBlokada varchar(20) NULL,
    DataBlokada datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMOkresySprawozdawcze PRIMARY KEY (OkresO, Rok, Mies)
)
GO

-- Dziennik zmian okresów sprawozdawczych; Akcja: Dopisano / Zmieniono na / Usunieto (StaleNEM).
CREATE TABLE EMOkresySprawozdawcze_LOG (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    SymbolModulu varchar(10) NULL,
    Status varchar(2) NULL,
    CzyPonowneOtwarcie bit NULL,
    Blokada bit NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    DataOstOper datetime NULL,
    OperZamkn varchar(20) NULL,
    DataZamkn datetime NULL,
    OperPonowneOtw varchar(20) NULL,
    DataPonowneOtw datetime NULL,
    OperBlokada varchar(20) NULL,
    DataBlokada datetime NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NOT NULL,
    Akcja varchar(20) NOT NULL,
    CONSTRAINT PK_EMOkresySprawozdawcze_LOG PRIMARY KEY (OkresO, Rok, Mies, Oper, DataCzas, Akcja)
)
GO

-- Tabele słowników GarmeTor.dll, które czytają złączenia modułu (słownik dokumentów w magazynach); kolumny
-- z poleceń GarmeTor.dll. Gdy 014_InfraGarmeTor dostanie własny schema.sql, przejdą do niego.
CREATE TABLE XSDok (
    OkresO smallint NOT NULL,
    SyDok varchar(10) NOT NULL,
    SymbolModulu varchar(10) NOT NULL,
    SyGrNr varchar(10) NULL,
    SyOperacji varchar(10) NULL,
    NaDok varchar(60) NULL,
    PrzychFun char(1) NULL,
    RozchFun char(1) NULL,
    Specj bit NULL,
    Auto bit NULL,
    PartSyDok varchar(10) NULL,
    Zlec bit NULL,
    Opis varchar(255) NULL,
    Aktywny bit NULL,
    Status varchar(3) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSDok PRIMARY KEY (OkresO, SyDok, SymbolModulu)
)
GO

CREATE TABLE XZaklady (
    OkresO smallint NOT NULL,
    SySlow varchar(3) NULL,
    SyZak varchar(10) NOT NULL,
    GrZak varchar(10) NULL,
    NaZak varchar(60) NULL,
    Lokalizacja varchar(60) NULL,
    Opis varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XZaklady PRIMARY KEY (OkresO, SyZak)
)
GO

CREATE TABLE XParDok (
    OkresO smallint NOT NULL,
    SyOperacji varchar(10) NOT NULL,
    NaOperacji varchar(60) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XParDok PRIMARY KEY (OkresO, SyOperacji)
)
GO
