-- Tabele kpnet.dll w postaci SQL Servera, którą czyta też SQLite (SqliteDostepBd.NowaBaza / WykonajSkrypt).
-- Kolumny i typy z poleceń klas dziedzinowych słowników kadrowych (src/KP/Slowniki) i z ich DataSetów.

-- Komórki organizacyjne (słownik XSK): KPSlKOrg, CtrlKPSlKOrg, SlKOrg.
CREATE TABLE KPSlKOrg (
    SySlow varchar(3) NOT NULL,
    Kod varchar(20) NOT NULL,
    Nazwa varchar(100) NULL,
    NazwaSkr varchar(40) NULL,
    Lokalizacja varchar(100) NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlKOrg PRIMARY KEY (SySlow, Kod)
)
GO

-- Szczeble produkcyjne (słownik XSS): KPSlStPr; RodzajStPr to symbol rodzaju szczebla.
CREATE TABLE KPSlStPr (
    SySlow varchar(3) NOT NULL,
    Kod varchar(20) NOT NULL,
    Nazwa varchar(100) NULL,
    NazwaSkr varchar(40) NULL,
    RodzajStPr char(1) NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    Waga int NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlStPr PRIMARY KEY (SySlow, Kod)
)
GO

-- Rodzaje umów (o pracę: TypUmowy '1', cywilnoprawnych: pozostałe typy): KPSlUmowy, CtrlKPSlUmowy.
CREATE TABLE KPSlUmowy (
    TypUmowy char(1) NOT NULL,
    Kod varchar(10) NOT NULL,
    Nazwa varchar(100) NULL,
    LimitIlosc int NULL,
    MaxPrzerwaMce int NULL,
    MaxPrzerwaDni int NULL,
    StatusZatrud varchar(2) NULL,
    SposNumeracji char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlUmowy PRIMARY KEY (TypUmowy, Kod)
)
GO

-- Sposoby rozwiązania umów wg dat zmian ustawy: KPSlZUmowy.
CREATE TABLE KPSlZUmowy (
    TypUmowy char(1) NOT NULL,
    Kod varchar(10) NOT NULL,
    DataZmUstawy datetime NOT NULL,
    Nazwa varchar(200) NULL,
    PodstPrawna varchar(200) NULL,
    TrybZakoncz char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlZUmowy PRIMARY KEY (TypUmowy, Kod, DataZmUstawy)
)
GO

-- Miejsca wypłaty: KPSlMWyp.
CREATE TABLE KPSlMWyp (
    NrMWyp varchar(10) NOT NULL,
    NazwaSkr varchar(40) NULL,
    Lokalizacja varchar(100) NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlMWyp PRIMARY KEY (NrMWyp)
)
GO

-- Systemy płacy (słownik XSW): KPSlSysPl.
CREATE TABLE KPSlSysPl (
    SySlow varchar(3) NOT NULL,
    Kod varchar(20) NOT NULL,
    NazwaSkr varchar(40) NULL,
    RodzajStawki char(1) NULL,
    KodZasad varchar(10) NULL,
    TerminWyp int NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlSysPl PRIMARY KEY (SySlow, Kod)
)
GO

-- Terminy (rodzaj terminu i dzień): KPTerminy.
CREATE TABLE KPTerminy (
    AkcjaTermin varchar(10) NOT NULL,
    Termin int NOT NULL,
    KodTerminu varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPTerminy PRIMARY KEY (AkcjaTermin, Termin)
)
GO

-- Miejsca pracy i ich znaczniki (wiersz z IdRodzica=IdMPracy to miejsce pracy): KPSlMPracy, CtrlKPSlMPracy, SlMPracy.
CREATE TABLE KPSlMPracy (
    IdRodzica smallint NOT NULL,
    IdMPracy smallint NOT NULL,
    Znacznik varchar(255) NULL,
    Domyslny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlMPracy PRIMARY KEY (IdRodzica, IdMPracy)
)
GO

-- Szablony dokumentów płacowych i ich składniki: KPSzablonyDokPlac, KPSzablonyDokPlacDef, CntrlKPSzablonyDokPlac.
CREATE TABLE KPSzablonyDokPlac (
    SymbolSzablonu varchar(20) NOT NULL,
    NazwaSzablonu varchar(100) NULL,
    CzyDokument bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSzablonyDokPlac PRIMARY KEY (SymbolSzablonu)
)
GO

CREATE TABLE KPSzablonyDokPlacDef (
    SymbolSzablonu varchar(20) NOT NULL,
    KodSkl varchar(10) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSzablonyDokPlacDef PRIMARY KEY (SymbolSzablonu, KodSkl)
)
GO

-- Domyślne powiązania karty pracy z listą płac (składniki płacowe rodzaju godzin 0-3): KPTPowEKPLp, CntrlKPTPowEKPLp.
CREATE TABLE KPTPowEKPLp (
    RodzajGodzin char(1) NOT NULL,
    KodGodz0 varchar(10) NULL,
    KodGodz1_50 varchar(10) NULL,
    KodGodz1_100 varchar(10) NULL,
    KodGodz1_Noc varchar(10) NULL,
    KodGodz2 varchar(10) NULL,
    KodGodz3 varchar(10) NULL,
    KodGodzWolne varchar(10) NULL,
    KodGodzSIN varchar(10) NULL,
    KodGodzSwBranz varchar(10) NULL,
    KodGodz2ZM varchar(10) NULL,
    KodGodz3Zm varchar(10) NULL,
    KodGodzSzk1 varchar(10) NULL,
    KodGodzSzk2 varchar(10) NULL,
    KodGodzSzk3 varchar(10) NULL,
    KodGodzSzk4 varchar(10) NULL,
    KodGodzNiebezp varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPTPowEKPLp PRIMARY KEY (RodzajGodzin)
)
GO

-- Rodzaje przychodów i ich powiązania z polami formularzy PIT: KPSlRodzPrzy, KPTPrzychPIT, CntrlKPSlRodzPrzy.
CREATE TABLE KPSlRodzPrzy (
    KodPrzych varchar(10) NOT NULL,
    Nazwa varchar(50) NOT NULL,
    RejestrLP char(1) NULL,
    TypKUP char(1) NULL,
    TypPodatku char(1) NULL,
    SklProcKUP varchar(4) NULL,
    SklProcPodatku varchar(4) NULL,
    KodSklKUP varchar(4) NULL,
    KodSklPodatku varchar(4) NULL,
    NrTablicyKPPodR smallint NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlRodzPrzy PRIMARY KEY (KodPrzych)
)
GO

CREATE TABLE KPTPrzychPIT (
    Rok smallint NOT NULL,
    KodPrzych varchar(10) NOT NULL,
    SymbPit varchar(10) NOT NULL,
    NrPolaPrzych varchar(10) NULL,
    NumerWzoru smallint NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPTPrzychPIT PRIMARY KEY (Rok, KodPrzych, SymbPit, NumerWzoru)
)
GO

-- Parametry kadr i płac własne operatora (KPParOper; CtrlKPParOper łączy je z KPParGlob).
CREATE TABLE KPParOper (
    OkresO int NOT NULL,
    SyParam varchar(20) NOT NULL,
    Operatr varchar(20) NOT NULL,
    TekstParam varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPParOper PRIMARY KEY (OkresO, SyParam, Operatr)
)
GO

-- Historia zmian umów osoby (KPKHP): kolumny z polecenia dopisania (Dziedzinowa/KPKHP.cs); lista osób do wyboru
-- (XKOP.DajOsobyDoListyOsob) bierze komórkę z ostatniej zmiany typu U lub A.
CREATE TABLE KPKHP (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    DataZmiany datetime NOT NULL,
    TypZmiany char(1) NOT NULL,
    KodUmowy varchar(10) NULL,
    DataUmowy datetime NULL,
    DataWazn datetime NULL,
    DataZakoncz datetime NULL,
    Zaklad varchar(20) NULL,
    Komorka varchar(20) NULL,
    StanowPr varchar(20) NULL,
    SysWynagr varchar(20) NULL,
    Kalendarz int NULL,
    KodZawiesz varchar(10) NULL,
    DZawieszOd datetime NULL,
    DZawieszDo datetime NULL,
    KodZwoln varchar(10) NULL,
    Etat varchar(10) NULL,
    MiejsceWypl varchar(20) NULL,
    MiejscePracy varchar(20) NULL,
    NzZaklad varchar(100) NULL,
    NzKomorka varchar(100) NULL,
    NzStanowPr varchar(100) NULL,
    NzSysWynagr varchar(100) NULL,
    NzKalendarz varchar(100) NULL,
    NzMiejsceWypl varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKHP PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany)
)
GO

-- Umowy osoby (KPKUPiC): kolumny z polecenia dopisania (Dziedzinowa/KPKUPiC.cs).
CREATE TABLE KPKUPiC (
    TypUmowy char(1) NOT NULL,
    NrEwid int NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    PodstDodat char(1) NULL,
    KodUmowy varchar(10) NULL,
    DataUmowyOd datetime NULL,
    DataUmowyDo datetime NULL,
    DataZakoncz datetime NULL,
    KodZakoncz varchar(10) NULL,
    LLMMDD varchar(6) NULL,
    PierwszaPraca bit NULL,
    KierunPrzyj varchar(10) NULL,
    StatusZatrudn varchar(2) NULL,
    PrzedmUC varchar(255) NULL,
    NrUmSwiadPr varchar(20) NULL,
    SkOkWyp bit NULL,
    SkOkWypPodst varchar(10) NULL,
    DzienWypl int NULL,
    IloscRatUC int NULL,
    IlMcyPowt int NULL,
    KodPrzych varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKUPiC PRIMARY KEY (TypUmowy, NrEwid, NrUmowy)
)
GO
