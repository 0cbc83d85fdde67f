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

-- Nagłówki słowników różnych (Dziedzinowa/KPSlowniki): TypKoduDostepu 'K' kod użytkownika, 'N' numer automatyczny;
-- słowniki użytkownika mają symbole 500-599.
CREATE TABLE KPSlowniki (
    SymbSlow varchar(10) NOT NULL,
    Nazwa varchar(100) NULL,
    KlasyfGus bit NULL,
    KlasyfZus bit NULL,
    TypKoduDostepu char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlowniki PRIMARY KEY (SymbSlow)
)
GO

-- Pozycje słowników różnych (Dziedzinowa/KPSlRozne, CntrlKPSlRozne): co najwyżej jedna domyślna w słowniku.
CREATE TABLE KPSlRozne (
    SymbSlow varchar(10) NOT NULL,
    Kod varchar(20) NOT NULL,
    Nazwa varchar(100) NULL,
    Opis varchar(255) NULL,
    KodGUS varchar(20) NULL,
    KodZus varchar(20) NULL,
    Domyslny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlRozne PRIMARY KEY (SymbSlow, Kod)
)
GO

-- Znajomość języków osoby (Dziedzinowa/KPKOPJezyki): StopZnajom to kod ze słownika różnego stopni znajomości.
CREATE TABLE KPKOPJezyki (
    NrEwid int NOT NULL,
    SyJezyka varchar(10) NOT NULL,
    StopZnajom varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPJezyki PRIMARY KEY (NrEwid, SyJezyka)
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

-- Zestawy dokumentów do umowy (KPZDokU; CntrlKPZDokU, FrmKPZDokU): wzorce dokumentów dla typu umowy,
-- rodzaju umowy i systemu wynagradzania.
CREATE TABLE KPZDokU (
    TypUmowy char(1) NOT NULL,
    KodUmowy varchar(10) NOT NULL,
    SysWynagr varchar(20) NOT NULL,
    SymbolDok varchar(20) NOT NULL,
    TypDok varchar(5) NULL,
    OpisDok varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPZDokU PRIMARY KEY (TypUmowy, KodUmowy, SysWynagr, SymbolDok)
)
GO

-- PPK (src/KP/PPK): instytucje PPK firmy (XFirmaCechyPPK), zdarzenia uczestników (KPKOP_PPK), dane osobowe
-- do plików wymiany (KPKOP_PPKInfo), rachunki PPK w innych instytucjach (KPKOP_PPKInneRachunki), składki i
-- korekty przekazane do instytucji (PPKSkladki, PPKKorekty); kolumny z poleceń tych klas.
CREATE TABLE XFirmaCechyPPK (
    IdPPK varchar(20) NOT NULL,
    NazwaPPK varchar(255) NULL,
    SyGrKth varchar(3) NULL,
    SySlow varchar(3) NULL,
    SyKth varchar(20) NULL,
    KodPracodawcyPPK varchar(50) NULL,
    NrUmowyPPK varchar(50) NULL,
    DataUmowy datetime NULL,
    DataUruchomienia datetime NULL,
    DataZakonczenia datetime NULL,
    RachBankowyWplat varchar(50) NULL,
    Aktywny bit NULL,
    FirmaKontakt varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XFirmaCechyPPK PRIMARY KEY (IdPPK)
)
GO

CREATE TABLE KPKOP_PPK (
    NrEwid int NOT NULL,
    IdPPK varchar(20) NOT NULL,
    DataPrzystapieniaZmiany datetime NOT NULL,
    DataWystapienia datetime NULL,
    NrEksportu int NULL,
    DataEksportu datetime NULL,
    CzyIndywWplata bit NULL,
    IndywWplataProcent decimal(5,2) NULL,
    IndywWplataDodatProcent decimal(5,2) NULL,
    Data1Naliczenia datetime NULL,
    DataAutoWznowienia datetime NULL,
    PrzyczynaWystapienia char(1) NULL,
    Aktywny bit NULL,
    DataZapisuKStale datetime NULL,
    RachunekPPK varchar(50) NULL,
    IdEPPK varchar(50) NULL,
    Zdarzenie varchar(30) NOT NULL,
    Zgloszono bit NULL,
    FirmaDodProcent decimal(5,2) NULL,
    FirmaDodProcOpis varchar(255) NULL,
    KontaktEMail varchar(100) NULL,
    KontaktTelefon varchar(50) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOP_PPK PRIMARY KEY (NrEwid, IdPPK, DataPrzystapieniaZmiany, Zdarzenie)
)
GO

CREATE TABLE KPKOP_PPKInfo (
    NrEwid int NOT NULL,
    Nazwisko nvarchar(255) NOT NULL,
    Imie nvarchar(255) NOT NULL,
    Imie2 nvarchar(255) NOT NULL,
    Obywatelstwo nvarchar(255) NOT NULL,
    PESEL nvarchar(255) NOT NULL,
    Plec char(1) NOT NULL,
    TypDokTozsamosciXkop nvarchar(255) NOT NULL,
    NrDokTozsamosci nvarchar(255) NOT NULL,
    NrKadrowy nvarchar(255) NOT NULL,
    AdStalyKraj nvarchar(255) NOT NULL,
    AdStalyMiejscowosc nvarchar(255) NOT NULL,
    AdStalyKodPocztowy nvarchar(255) NOT NULL,
    AdStalyPoczta nvarchar(255) NOT NULL,
    AdStalyUlica nvarchar(255) NOT NULL,
    AdStalyNrDomu nvarchar(255) NOT NULL,
    AdStalyNrMieszkania nvarchar(255) NOT NULL,
    AdSKorespKraj nvarchar(255) NOT NULL,
    AdSKorespMiejscowosc nvarchar(255) NOT NULL,
    AdSKorespKodPocztowy nvarchar(255) NOT NULL,
    AdKorespPoczta nvarchar(255) NOT NULL,
    AdKorespUlica nvarchar(255) NOT NULL,
    AdKorespNrDomu nvarchar(255) NOT NULL,
    AdkoresNrMieszkania nvarchar(255) NOT NULL,
    DataUrodzenia datetime NULL,
    InneInformacje nvarchar(255) NOT NULL,
    Oper nvarchar(255) NOT NULL,
    DataCzas datetime NOT NULL,
    CONSTRAINT PK_KPKOP_PPKInfo PRIMARY KEY (NrEwid)
)
GO

CREATE TABLE KPKOP_PPKInneRachunki (
    NrEwid int NOT NULL,
    DataOswiadczenia datetime NOT NULL,
    NrRachunkuPPK varchar(50) NOT NULL,
    NIPPodmiotuPPK varchar(20) NULL,
    NazwaPodmiotuPPK varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOP_PPKInneRachunki PRIMARY KEY (NrEwid, DataOswiadczenia, NrRachunkuPPK)
)
GO

CREATE TABLE PPKSkladki (
    IdPPK varchar(20) NOT NULL,
    NrEwid int NOT NULL,
    Rok int NOT NULL,
    mies int NOT NULL,
    SkladkaPodZak decimal(18,2) NULL,
    SkladkaPodUcz decimal(18,2) NULL,
    SkladkaDodZak decimal(18,2) NULL,
    SkladkaDodUcz decimal(18,2) NULL,
    PodstawaSkladek decimal(18,2) NULL,
    DataObliczeniaPodatku datetime NULL,
    DataPrzekazaniaPliku datetime NULL,
    PodstSkladkaObnizona char(1) NULL,
    RejestrLP char(1) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_PPKSkladki PRIMARY KEY (IdPPK, NrEwid, Rok, mies, RejestrLP)
)
GO

CREATE TABLE PPKKorekty (
    IdPPK varchar(20) NOT NULL,
    NrEwid int NOT NULL,
    Rok int NOT NULL,
    mies int NOT NULL,
    SkladkaPodZak decimal(18,2) NULL,
    SkladkaPodUcz decimal(18,2) NULL,
    SkladkaDodZak decimal(18,2) NULL,
    SkladkaDodUcz decimal(18,2) NULL,
    PodstawaSkladek decimal(18,2) NULL,
    DataObliczeniaPodatku datetime NULL,
    DataPrzekazaniaPliku datetime NULL,
    PodstSkladkaObnizona char(1) NULL,
    RejestrLP char(1) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_PPKKorekty PRIMARY KEY (IdPPK, NrEwid, Rok, mies, RejestrLP)
)
GO

-- Umowy osób (KPKUPiC): umowy o pracę i cywilnoprawne; DaneAbsencje sprawdza po ich datach, na której
-- umowie stoi absencja.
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

-- Absencje osób na umowach (KPAbsenc; DaneAbsencje, KPAbsenc).
CREATE TABLE KPAbsenc (
    TypUmowy char(1) NOT NULL,
    NrEwid int NOT NULL,
    NrAbsencji int NOT NULL,
    NrUmowy varchar(20) NULL,
    PodstDodat char(1) NULL,
    KodAbsencji varchar(10) NULL,
    DataOd datetime NULL,
    DataDo datetime NULL,
    Godzinowa bit NULL,
    GodzRozpocz datetime NULL,
    GodzZakoncz datetime NULL,
    WyPrywatne bit NULL,
    DniKalend smallint NULL,
    DniRobocze smallint NULL,
    GodzRobocze decimal(8,2) NULL,
    TrybUdzielenia char(1) NULL,
    Opis10 varchar(10) NULL,
    Zawiesza char(1) NULL,
    LLMMDD varchar(6) NULL,
    Anulowanie bit NULL,
    DataAnul datetime NULL,
    NrAbsAnul int NULL,
    NrDokumentu varchar(20) NULL,
    SyDokumentu varchar(10) NULL,
    WniosekData datetime NULL,
    WniosekAkceptacja bit NULL,
    WniosekDataAkcept datetime NULL,
    WniosekOperAkcept varchar(20) NULL,
    DCiagAbsencji datetime NULL,
    DCiagOkresZas datetime NULL,
    DCiagPodstawy datetime NULL,
    NazwiskoImieCzR varchar(100) NULL,
    PokrewienstwoCzR char(1) NULL,
    DataUrodzCzR datetime NULL,
    PodstawaPrawna varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPAbsenc PRIMARY KEY (TypUmowy, NrEwid, NrAbsencji)
)
GO

-- Historia zmian umów osoby (KPKHP): kolumny z polecenia dopisania (Dziedzinowa/KPKHP.cs); lista osób do wyboru
-- (XKOP.DajOsobyDoListyOsob) bierze komórkę z ostatniej zmiany typu U lub A.
-- Okresy ubezpieczeń ZUS umów (Dziedzinowa KPKUPiCUZUS, tabela KPKUPiCUZUS DataSetów KPZATRDataSet i DSExportZus).
CREATE TABLE KPKUPiCUZUS (
    TypUmowy char(1) NOT NULL,
    NrEwid int NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    KodUbZUS varchar(6) NOT NULL,
    OkresOd datetime NOT NULL,
    OkresDo datetime NULL,
    StatusUb char(1) NULL,
    KodNFZ varchar(3) NULL,
    UbPodstDodat char(1) NULL,
    UbezpieczPrzerwa char(1) NULL,
    DataDokZglosz datetime NULL,
    DataDokWyrej datetime NULL,
    KodZUSPrzerwy varchar(3) NULL,
    KodAbsUbDodat varchar(10) NULL,
    OpisPrzyczynyUbDod varchar(80) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKUPiCUZUS PRIMARY KEY (TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd)
)
GO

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

-- Harmonogram czasu pracy umowy na dzień (KPHarmCzP, DaneHarmonogramy, DaneAbsencje.DajDaneZKPHarmCzP).
CREATE TABLE KPHarmCzP (
    TypUmowy char(1) NOT NULL,
    NrEwid int NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    DataDD datetime NOT NULL,
    OkresR smallint NULL,
    NrKal smallint NULL,
    GodzNomin decimal(5,2) NULL,
    RodzajDnia varchar(2) NULL,
    PlanRozpPracy datetime NULL,
    PlanNrZmiany char(1) NULL,
    NrAbsencji int NULL,
    GodzAbs decimal(5,2) NULL,
    TypZapisu char(1) NULL,
    PlanGodzPrzerwy decimal(5,2) NULL,
    Zamkniety bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPHarmCzP PRIMARY KEY (TypUmowy, NrEwid, NrUmowy, DataDD)
)
GO

-- Limity absencji pracownika na rok: uprawnienie od dnia, norma dobowa, wymiar (KPLimityAbsPrac, CntrlAbsencje).
CREATE TABLE KPLimityAbsPrac (
    NrEwid int NOT NULL,
    Rok smallint NOT NULL,
    PodstDodat char(1) NOT NULL,
    KodSkl varchar(10) NOT NULL,
    DataUprawn datetime NOT NULL,
    LpZapisu int NOT NULL,
    TypUmowy char(1) NULL,
    NrUmowy varchar(20) NULL,
    Akcja3 varchar(3) NULL,
    WymEtatu varchar(7) NULL,
    NormaDob decimal(5,2) NULL,
    WymNabytyStaz decimal(8,3) NULL,
    WymNabytyStazEtat decimal(8,3) NULL,
    Opis varchar(255) NULL,
    IlMcyZatrudn int NULL,
    WymPrzysPropDni decimal(8,3) NULL,
    LimitDni decimal(8,3) NULL,
    LimitGodz decimal(8,2) NULL,
    LimitNaZadanie decimal(8,3) NULL,
    ZapisOperatora bit NULL,
    CzyProporcja bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPLimityAbsPrac PRIMARY KEY (NrEwid, Rok, PodstDodat, KodSkl, DataUprawn, LpZapisu)
)
GO

-- Przydział umów o pracę do kont i stanowisk kosztów (KPKUPiCStKosz; CntrlKPZATR_StKosz, FrmKPZATR_StKosz) i do
-- segmentów struktury organizacyjnej (KPKUPiCSlowSO; CntrlKPZATR_XSlowSO): kolumny z poleceń klas dziedzinowych.
CREATE TABLE KPKUPiCStKosz (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    OkresO smallint NOT NULL,
    DataZmiany datetime NOT NULL,
    KontoKosztow varchar(30) NULL,
    SyZak varchar(10) NULL,
    SyStan varchar(10) NULL,
    SyZlec varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, OkresO, DataZmiany)
)
GO

CREATE TABLE KPKUPiCSlowSO (
    OkresO smallint NOT NULL,
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    SySlow varchar(3) NOT NULL,
    DataZmiany datetime NOT NULL,
    Kod varchar(20) NOT NULL,
    PodstDodat char(1) NULL,
    DataWaznosci datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    PRIMARY KEY (OkresO, NrEwid, TypUmowy, NrUmowy, SySlow, DataZmiany, Kod)
)
GO

-- Data exchange: the e-ZLA sick notes imported from ZUS and the contracts they are assigned to
-- (Dziedzinowa KPImportZLA, KPImportZLAUmowy, read and written by ImportZUS), the e-usługi account report
-- (Dziedzinowa KPEUslugiRaport, written by Kooperacja's CntrlKooperacja); columns from their SQL and fields.
CREATE TABLE KPImportZLA (
    Seria varchar(10) NOT NULL,
    Numer varchar(20) NOT NULL,
    Pesel varchar(11) NOT NULL,
    Imie varchar(50) NULL,
    Nazwisko varchar(80) NULL,
    Ubezpieczony char(1) NULL,
    Paszport varchar(20) NULL,
    DataUrodz datetime NULL,
    KodPoczt varchar(10) NULL,
    Miejscowosc varchar(60) NULL,
    Ulica varchar(60) NULL,
    NrDomu varchar(10) NULL,
    NrLokalu varchar(10) NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    SzpiOdDnia datetime NULL,
    SzpiDoDnia datetime NULL,
    Wskazanie char(1) NULL,
    Kodych varchar(10) NULL,
    NrStatCh varchar(10) NULL,
    Pokrew char(1) NULL,
    DataUrodzCzR datetime NULL,
    RodzIdPlatnika char(1) NULL,
    IdPlatnika varchar(20) NULL,
    PrzychNazwa varchar(255) NULL,
    PrzychKodPoczt varchar(10) NULL,
    PrzychMiasto varchar(60) NULL,
    PrzychUlica varchar(60) NULL,
    PrzychNrDomu varchar(10) NULL,
    PrzychNrLokalu varchar(10) NULL,
    NrLekarza int NULL,
    ImieLekarza varchar(50) NULL,
    NazwiskoLekarza varchar(80) NULL,
    DataWystawienia datetime NULL,
    NrEwid int NULL,
    Kodch1 char(1) NULL,
    Kodch2 char(1) NULL,
    Kodch3 char(1) NULL,
    Kodch4 char(1) NULL,
    Zarejestrowany bit NULL,
    NrBledu int NULL,
    TrescBledu varchar(255) NULL,
    OperPobiera varchar(20) NULL,
    DataPobrania datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPImportZLA PRIMARY KEY (Seria, Numer, Pesel)
)
GO

CREATE TABLE KPImportZLAUmowy (
    Seria varchar(10) NOT NULL,
    Numer varchar(20) NOT NULL,
    Pesel varchar(11) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    TypUmowy char(1) NULL,
    PodstDodat char(1) NULL,
    Zakonczona bit NULL,
    TypAbsencji varchar(10) NULL,
    KodAbsencjiLimit varchar(10) NULL,
    KodAbsSzpitalLimit varchar(10) NULL,
    KodAbsNast varchar(10) NULL,
    KodAbsSzpitalNast varchar(10) NULL,
    DataRejestracji datetime NULL,
    OperRejestruje varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPImportZLAUmowy PRIMARY KEY (Seria, Numer, Pesel, NrUmowy)
)
GO

CREATE TABLE KPEUslugiRaport (
    NrKol smallint NOT NULL,
    NrEwid int NULL,
    HasloStartowe varchar(50) NULL,
    Akcja1 char(1) NULL,
    DataAkcji datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPEUslugiRaport PRIMARY KEY (NrKol)
)
GO

-- Data exchange: the employees' HR data and the HR dictionaries (education, profession,
-- nationality) the e-usługi export (Eksport/EInfra EInfraDane.DajKPPersonalne) joins to XKOP; columns from
-- WybraneOsobyXKOP's and KPSlRozne's inserts.
CREATE TABLE KPKOP (
    NrEwid int NOT NULL,
    SySlow varchar(3) NOT NULL,
    StatusUm char(1) NULL,
    ImieOjca varchar(30) NULL,
    ImieMatki varchar(30) NULL,
    NazRodMatki varchar(60) NULL,
    NazRodowe varchar(60) NULL,
    MiejsceUrodz varchar(60) NULL,
    Plec char(1) NULL,
    KodWykszt varchar(10) NULL,
    TytulNauk varchar(30) NULL,
    EmRen char(1) NULL,
    DataEmRen datetime NULL,
    DataAtual datetime NULL,
    OperAkual varchar(20) NULL,
    OperKadr varchar(20) NULL,
    OperPlac varchar(20) NULL,
    StanCyw varchar(10) NULL,
    Narodowosc varchar(10) NULL,
    ObywKraj varchar(3) NULL,
    KodZawoduWyucz varchar(10) NULL,
    KodZawoduWykon varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOP PRIMARY KEY (SySlow, NrEwid)
)
GO

-- Payroll base: registers of payroll lists, their components, tax records, list templates and the
-- FENLANIX reporting months; columns from the select/insert lists of Dziedzinowa KPWyplatyRejestr, KPWyplatySkladniki,
-- KPPodatki, KPWyplatyWzorce(Skladniki) and OkresyObrachunkowe/Dziedzinowa.

-- Rejestr list płac (KPWyplatyRejestr).
CREATE TABLE KPWyplatyRejestr (
    OkresO int NOT NULL,
    RejestrLP char(1) NOT NULL,
    RokObrach int NOT NULL,
    McObrach int NOT NULL,
    NrListy int NOT NULL,
    Wzorzec varchar(20) NULL,
    TytulListy varchar(100) NULL,
    TerminWyp int NULL,
    DataWyplaty datetime NULL,
    Etap varchar(2) NULL,
    SyWaluty varchar(3) NULL,
    DataOtwarcia datetime NULL,
    OperOtwiera varchar(20) NULL,
    DataAkceptacji datetime NULL,
    OperAkceptuje varchar(20) NULL,
    DataZamkniecia datetime NULL,
    OperZamyka varchar(20) NULL,
    DataPrzekazFK datetime NULL,
    OperPrzekazFK varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPWyplatyRejestr PRIMARY KEY (OkresO, RejestrLP, RokObrach, McObrach, NrListy)
)
GO

-- Składniki list płac (KPWyplatySkladniki).
CREATE TABLE KPWyplatySkladniki (
    OkresO int NOT NULL,
    RejestrLP char(1) NOT NULL,
    RokObrach int NOT NULL,
    McObrach int NOT NULL,
    NrListy int NOT NULL,
    IdPozycjiLP int NOT NULL,
    NrEwid int NULL,
    NrUmowyWyplaty varchar(20) NULL,
    TypUmowy char(1) NULL,
    NrUmowy varchar(20) NULL,
    PodstDodat char(1) NULL,
    KodSkPl varchar(20) NULL,
    OpisPzycji varchar(100) NULL,
    WartoscLP decimal(18,4) NULL,
    NrAbsencji int NULL,
    NrZasilku int NULL,
    OkresAbsOd datetime NULL,
    OkresAbsDo datetime NULL,
    RokNalezny int NULL,
    McNalezny int NULL,
    KwartalNalezny int NULL,
    SyWaluty varchar(3) NULL,
    KursDoWalutyBilansowej decimal(18,4) NULL,
    WartoscBilansowa decimal(18,4) NULL,
    KursDoWalutyLP decimal(18,4) NULL,
    WartoscWalutyLP decimal(18,4) NULL,
    SymbDokPlac varchar(20) NULL,
    NrDokumZrodlo varchar(20) NULL,
    PochodzenieEtap varchar(2) NULL,
    KolejnoscObliczania int NULL,
    KolejnoscPotracania int NULL,
    IloscDniPracy int NULL,
    DniRobAbsencji decimal(18,4) NULL,
    GodzRobAbsencji decimal(18,4) NULL,
    IndeksK int NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPWyplatySkladniki PRIMARY KEY (OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP)
)
GO

-- Zapisy podatkowe pracownika (KPPodatki).
CREATE TABLE KPPodatki (
    NrEwid int NOT NULL,
    LpZapisu int NOT NULL,
    TypPodatku char(1) NULL,
    DataPrzychodu datetime NULL,
    RejestrLp char(1) NULL,
    RokObrach int NULL,
    McObrach int NULL,
    NrListy int NULL,
    KodPrzych varchar(20) NULL,
    Przychod decimal(18,4) NULL,
    SkladkiZUS decimal(18,4) NULL,
    KosztyUzyskania decimal(18,4) NULL,
    SumaOdliczOdPrzych decimal(18,4) NULL,
    SumaOdliczOdPodat decimal(18,4) NULL,
    Ulga decimal(18,4) NULL,
    SkladkiUZ decimal(18,4) NULL,
    SkladkiUZOdlicz decimal(18,4) NULL,
    PodatekPobrany decimal(18,4) NULL,
    PodatekZaniechany decimal(18,4) NULL,
    PodatekRozliczenie decimal(18,4) NULL,
    KosztyKorekta decimal(18,4) NULL,
    KosztyKategoria varchar(20) NULL,
    UlgaKorekta decimal(18,4) NULL,
    UlgaKategoria varchar(20) NULL,
    StopaPodatku decimal(18,4) NULL,
    TypZapisu char(1) NULL,
    SyZak varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPPodatki PRIMARY KEY (NrEwid, LpZapisu)
)
GO

-- Wzorce list płac (KPWyplatyWzorce).
CREATE TABLE KPWyplatyWzorce (
    WzorzecLP varchar(20) NOT NULL,
    RejestrLP char(1) NULL,
    TytulLP varchar(100) NULL,
    JakZSS_typU char(1) NULL,
    JakZSS_typS char(1) NULL,
    JakZSA char(1) NULL,
    JakZSE char(1) NULL,
    JakZSP char(1) NULL,
    JakZSR char(1) NULL,
    JakZSZ char(1) NULL,
    JakZSU char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPWyplatyWzorce PRIMARY KEY (WzorzecLP)
)
GO

-- Składniki wzorców list płac (KPWyplatyWzorceSkladniki).
CREATE TABLE KPWyplatyWzorceSkladniki (
    WzorzecLP varchar(20) NOT NULL,
    KodSkl varchar(20) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPWyplatyWzorceSkladniki PRIMARY KEY (WzorzecLP, KodSkl)
)
GO

-- Miesiące sprawozdawcze modułu FENLANIX (KPOkresySprawozdawcze); miesiąc 0/0 to zapis raportów okresu.
CREATE TABLE KPOkresySprawozdawcze (
    OkresO int NOT NULL,
    Rok int NOT NULL,
    Mies int NOT NULL,
    SymbolModulu varchar(20) NULL,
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
    CONSTRAINT PK_KPOkresySprawozdawcze PRIMARY KEY (OkresO, Rok, Mies)
)
GO

-- Raporty otwarcia i zamknięcia miesięcy (KPOkresySprawRaporty).
CREATE TABLE KPOkresySprawRaporty (
    OkresO int NOT NULL,
    Rok int NOT NULL,
    Mies int NOT NULL,
    Etap varchar(2) NOT NULL,
    LpZapisu int NOT NULL,
    Komentarz256 varchar(256) NULL,
    NrBledu int NULL,
    RejestrLp char(1) NULL,
    NrListy int NULL,
    NrEwid int NULL,
    NrUmowy varchar(20) NULL,
    Nazwisko varchar(100) NULL,
    IdPozycjiLp varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPOkresySprawRaporty PRIMARY KEY (OkresO, Rok, Mies, Etap, LpZapisu)
)
GO

-- XKOPRodzina: członkowie rodziny osoby z kartoteki (Dziedzinowa XKOPRodzina; e-ZLA szuka w niej dziecka po dacie urodzenia,
-- eksport ZUS zgłasza i wyrejestrowuje członków rodziny).
CREATE TABLE XKOPRodzina (
    SySlow varchar(3) NOT NULL,
    NrEwid int NOT NULL,
    LpCzR int NOT NULL,
    KodPokrew varchar(2) NULL,
    Nazwisko varchar(50) NULL,
    Imie1 varchar(30) NULL,
    Imie2 varchar(30) NULL,
    Pesel varchar(11) NULL,
    NIP varchar(13) NULL,
    DataUrodz datetime NULL,
    TypDokum varchar(2) NULL,
    NrDokum varchar(20) NULL,
    InnyAdresZam bit NULL,
    AdStKraj varchar(3) NULL,
    AdStNrMiasta int NULL,
    AdStNrPoczta int NULL,
    AdStKod varchar(6) NULL,
    AdStUlica varchar(50) NULL,
    AdStNrDomu varchar(10) NULL,
    AdStNrMiesz varchar(10) NULL,
    CzyUtrzymOsUbezp char(1) NULL,
    CzyWspGospDom char(1) NULL,
    KodStNiepelnospr char(1) NULL,
    DataOdNiepelnospr datetime NULL,
    DataDoNiepelnospr datetime NULL,
    CzyUbezpZUS bit NULL,
    DataOdZUS datetime NULL,
    DataDoZUS datetime NULL,
    DataDokZglosz datetime NULL,
    DataDokWyrej datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XKOPRodzina PRIMARY KEY (SySlow, NrEwid, LpCzR)
)
GO

-- Statystyki: the archive of daily and monthly employment statistics calculations (KPStArchD/S).
CREATE TABLE KPStArchD (
    SySlow varchar(10) NOT NULL,
    DataStanu datetime NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPStArchD PRIMARY KEY (SySlow, DataStanu)
)
GO

CREATE TABLE KPStArchS (
    SySlow varchar(10) NOT NULL,
    LpNaliczenia int NOT NULL,
    RokStanu smallint NULL,
    McStanu smallint NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPStArchS PRIMARY KEY (SySlow, LpNaliczenia)
)
GO

-- Osoby (edytor osób CtrlXKOPEWOS): grupy mediów kontaktów (XMedia ich typ), dokumenty tożsamości,
-- członkowie rodziny i konta bankowe osoby.
CREATE TABLE XMediaInstal (
    GrMedia varchar(10) NOT NULL,
    NaGrMedia varchar(60) NULL,
    NaSkrMed varchar(20) NULL,
    TypMedia varchar(10) NULL,
    Opis varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XMediaInstal PRIMARY KEY (GrMedia)
)
GO

CREATE TABLE XKOPDokId (
    SySlow varchar(3) NOT NULL,
    NrEwid int NOT NULL,
    TypDokum varchar(10) NOT NULL,
    NrDokum varchar(30) NOT NULL,
    DataWyd datetime NULL,
    OrganWyd varchar(100) NULL,
    MiejsceWyd varchar(60) NULL,
    DataWazn datetime NULL,
    SyKraj varchar(3) NULL,
    DoUrzSkarbowego bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XKOPDokId PRIMARY KEY (SySlow, NrEwid, TypDokum, NrDokum)
)
GO

CREATE TABLE XKOPBank (
    NrEwid int NOT NULL,
    SySlow varchar(3) NOT NULL,
    Rachunek varchar(40) NOT NULL,
    NrBanku varchar(20) NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    SyWaluty varchar(3) NULL,
    SyKraj varchar(3) NULL,
    Priorytet int NULL,
    ZLStKwota decimal(10, 2) NULL,
    ZlStProc decimal(10, 2) NULL,
    KodSklad varchar(10) NULL,
    NazwaRach varchar(60) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XKOPBank PRIMARY KEY (SySlow, NrEwid, Rachunek)
)
GO

-- Tytuły ubezpieczenia ZUS (CntrlKPSLTytUZUS), dopuszczalne składki tytułu (KPSlSklZUS, status P/O,
-- obowiązek ubezpieczonego i płatnika) i definicje naliczania składek tytułu (KPSlTytUZUSDef).
CREATE TABLE KPSlTytUZUS (
    KodUbZUS varchar(6) NOT NULL,
    Nazwa varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlTytUZUS PRIMARY KEY (KodUbZUS)
)
GO

CREATE TABLE KPSlSklZUS (
    KodUbZUS varchar(6) NOT NULL,
    StatusUb char(1) NOT NULL,
    TypSkladki varchar(10) NOT NULL,
    DataZmiany datetime NOT NULL,
    ObowPlatnik char(1) NULL,
    ObowUbezp char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlSklZUS PRIMARY KEY (KodUbZUS, StatusUb, TypSkladki, DataZmiany)
)
GO

CREATE TABLE KPSlTytUZUSDef (
    KodUbZUS varchar(6) NOT NULL,
    TypSkladki varchar(10) NOT NULL,
    OdDnia datetime NOT NULL,
    KodProcSklPlatnik varchar(10) NULL,
    KodProcSklUbezp varchar(10) NULL,
    KluczPodstawy varchar(10) NULL,
    KodSklPlatnik varchar(10) NULL,
    KodSklUbezp varchar(10) NULL,
    KodDniUbezp varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlTytUZUSDef PRIMARY KEY (KodUbZUS, TypSkladki, OdDnia)
)
GO

-- Statystyki: employment states of a day (KPStZatrD) and of a month's changes (KPStZatrS), with their structure
-- model segments (KPStZatrSoD/SoS); written by the procedures KPGenStanZatr*/KPGenStanSO*, read by the entities.
CREATE TABLE KPStZatrD (
    SySlow varchar(10) NOT NULL,
    DataStanu datetime NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrEwid int NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    StatusZatrudn varchar(1) NULL,
    KodUmowy varchar(10) NULL,
    KodZwoln varchar(10) NULL,
    Zaklad varchar(10) NULL,
    Komorka varchar(10) NULL,
    StanowPr varchar(10) NULL,
    RodzStanPr char(1) NULL,
    SysWynagr varchar(10) NULL,
    MiejsceWyplaty varchar(10) NULL,
    KodZawiesz varchar(10) NULL,
    KodInwal varchar(10) NULL,
    KodWykszt varchar(10) NULL,
    KodWyksztGUS varchar(10) NULL,
    KodZawodu varchar(10) NULL,
    KodZawoduGUS varchar(10) NULL,
    StatusUmowy char(1) NULL,
    Wiek smallint NULL,
    Plec char(1) NULL,
    Etat varchar(10) NULL,
    EtatDec decimal(8,6) NULL,
    PodstDodat char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPStZatrD PRIMARY KEY (SySlow, DataStanu, TypUmowy, NrEwid, NrUmowy)
)
GO

CREATE TABLE KPStZatrSoD (
    SySlow varchar(10) NOT NULL,
    DataStanu datetime NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrEwid int NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    NrDef smallint NOT NULL,
    LpPrez smallint NOT NULL,
    SySlowElem varchar(3) NULL,
    KodElem varchar(7) NULL,
    AdresPop varchar(200) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPStZatrSoD PRIMARY KEY (SySlow, DataStanu, TypUmowy, NrEwid, NrUmowy, NrDef, LpPrez)
)
GO

CREATE TABLE KPStZatrS (
    SySlow varchar(10) NOT NULL,
    LpNaliczenia int NOT NULL,
    NrEwid int NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    TypUmowy char(1) NOT NULL,
    DataZmiany datetime NOT NULL,
    StatusZatrudn varchar(1) NULL,
    KodUmowy varchar(10) NULL,
    KodZwoln varchar(10) NULL,
    Zaklad varchar(10) NULL,
    Komorka varchar(10) NULL,
    StanowPr varchar(10) NULL,
    RodzStanowPr char(1) NULL,
    SysWynagr varchar(10) NULL,
    MiejsceWypl varchar(10) NULL,
    KodZawiesz varchar(10) NULL,
    KodInwal varchar(10) NULL,
    KodWykszt varchar(10) NULL,
    KodWyksztGus varchar(10) NULL,
    KodZawodu varchar(10) NULL,
    KodZawoduGus varchar(10) NULL,
    StatusUmowy char(1) NULL,
    Wiek smallint NULL,
    Plec char(1) NULL,
    Etat varchar(10) NULL,
    DniEtatoPrac decimal(10,6) NULL,
    PodstDodat char(1) NULL,
    DniEtatoChoroby decimal(10,6) NULL,
    DniAbsencjiRobocze decimal(10,6) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPStZatrS PRIMARY KEY (SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany)
)
GO

CREATE TABLE KPStZatrSoS (
    SySlow varchar(10) NOT NULL,
    LpNaliczenia int NOT NULL,
    NrEwid int NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    TypUmowy char(1) NOT NULL,
    DataZmiany datetime NOT NULL,
    NrDef smallint NOT NULL,
    LpPrez smallint NOT NULL,
    SySlowElem varchar(3) NULL,
    KodElem varchar(7) NULL,
    AdresPop varchar(200) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPStZatrSoS PRIMARY KEY (SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany, NrDef, LpPrez)
)
GO

-- Bilans czasu pracy umowy za miesiąc (KPCzPBilans; DaneHarmonogramy.DajDaneBilansuCzasuPracyZOkresu, wydruki
-- bilansu CntrlMenu.HR_WYDRUKI_CZB/CZBGN): kolumny z poleceń klasy dziedzinowej KPCzPBilans, klucz z jej update.
CREATE TABLE KPCzPBilans (
    NrEwid int NOT NULL,
    Rok smallint NOT NULL,
    Miesiac smallint NOT NULL,
    PodstDodat char(1) NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    OkresR smallint NOT NULL,
    NrKal smallint NOT NULL,
    OkresPracyOd datetime NULL,
    OkresPracyDo datetime NULL,
    GodzBOOR decimal(6,2) NULL,
    GodzBZORNT decimal(6,2) NULL,
    GodzBZOR decimal(6,2) NULL,
    Zamkniety bit NULL,
    GodzNomMC decimal(6,2) NULL,
    GodzPracyH decimal(6,2) NULL,
    GodzAbsencji decimal(6,2) NULL,
    GodzNadlZaWolneWnPrac decimal(6,2) NULL,
    GodzNadlZaWolneWnZak decimal(6,2) NULL,
    GodzNadlZaWolnePrzel decimal(6,2) NULL,
    GodzNadlPlatne decimal(6,2) NULL,
    GodzWolneZaNadl decimal(6,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPCzPBilans PRIMARY KEY (NrEwid, Rok, Miesiac, PodstDodat, TypUmowy, NrUmowy, NrKal, OkresR)
)
GO

-- Ewidencja czasu pracy (KPCzPEwid): the day entries of a contract's work-time record that the schedule generation
-- (CntrlHarmonogramy.KPEKP_CZEWID_Generuj) writes and the time-sheet windows read.
CREATE TABLE KPCzPEwid (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    LpZapisu int NOT NULL,
    TypZapisu char(1) NULL,
    RodzajGodzin char(1) NULL,
    DataDD datetime NULL,
    NrKal smallint NULL,
    RodzajDnia varchar(1) NULL,
    CzasPracy decimal(5,2) NULL,
    DataRozpPracy datetime NULL,
    DataZakPracy datetime NULL,
    NrZmiany char(1) NULL,
    GodzRozpPracy decimal(5,2) NULL,
    GodzZakPracy decimal(5,2) NULL,
    KodSklGodzin varchar(10) NULL,
    LiczycDodZmianowy bit NULL,
    GodzNocne decimal(5,2) NULL,
    GodzSwiatNiedz decimal(5,2) NULL,
    PrzelicznikCzasuWolnego decimal(9,4) NULL,
    NrAbsencjiWN int NULL,
    SyDokumentu varchar(10) NULL,
    NrDokumentu varchar(20) NULL,
    GNPozaLimitem bit NULL,
    RokMcListyPlac int NULL,
    NrListyPlac int NULL,
    DataGenerLP datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPCzPEwid PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, LpZapisu)
)
GO

-- PFRON (SODiR exporters InfDP_8/InfDP_9): disability certificates, the persons of a payroll list and its transfers
-- (KPKOPInwal.DajWszystkoWazneWOkresie, KPWyplatyOsoby.DajWszystkoDlaRejestru, KPWyplatyRejestr.DajWszystkoOkresRejestrRokMcMod).
CREATE TABLE KPKOPInwal (
    NrEwid int NOT NULL,
    DataPrzyznania datetime NOT NULL,
    StopNiepelnospr varchar(10) NULL,
    NrOrzeczenia varchar(30) NULL,
    KodSchorzenia varchar(10) NULL,
    DataWaznosci datetime NULL,
    CzyPsychiczne bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPInwal PRIMARY KEY (NrEwid, DataPrzyznania)
)
GO

CREATE TABLE KPWyplatyOsoby (
    OkresO int NOT NULL,
    RejestrLP char(1) NOT NULL,
    RokObrach int NOT NULL,
    McObrach int NOT NULL,
    NrListy int NOT NULL,
    NrEwid int NOT NULL,
    NrUmowyWyplaty varchar(20) NOT NULL,
    TypUmowy char(1) NOT NULL,
    PodsDodat char(1) NULL,
    MiejsceWypl varchar(20) NULL,
    Zaklad varchar(20) NULL,
    Komorka varchar(20) NULL,
    NrDefSO int NULL,
    LpPozSO int NULL,
    Etap varchar(2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    NzMiejsceWypl varchar(100) NULL,
    NazwiskoImie varchar(100) NULL,
    CONSTRAINT PK_KPWyplatyOsoby PRIMARY KEY (OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, NrUmowyWyplaty, TypUmowy)
)
GO

CREATE TABLE KPWyplatyPrzelewy (
    OkresO int NOT NULL,
    RejestrLP char(1) NOT NULL,
    RokObrach int NOT NULL,
    McObrach int NOT NULL,
    NrListy int NOT NULL,
    NrEwid int NOT NULL,
    Rachunek varchar(40) NOT NULL,
    Bank varchar(20) NULL,
    SyWaluty varchar(3) NULL,
    Kwota decimal(10,2) NULL,
    NazwaRachunku varchar(60) NULL,
    TytulPrzelewu varchar(70) NULL,
    DataPrzelewu datetime NULL,
    KodSkladnika varchar(10) NULL,
    KlasyfBudzet varchar(20) NULL,
    NrUmowyWyplaty varchar(20) NOT NULL,
    TypUmowy char(1) NULL,
    BankPlatnika varchar(20) NULL,
    RachunekPlatnika varchar(40) NULL,
    DostepnyDlaHB bit NULL,
    PrzekazanyDoHB bit NULL,
    NrWysylki int NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPWyplatyPrzelewy PRIMARY KEY (OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, Rachunek, NrUmowyWyplaty)
)
GO

-- Składniki stałe płac umów (KPPLA_STALE, CntrlKPPla; Dziedzinowa KPStaleSkladniki, numer nadaje baza: @@IDENTITY).
CREATE TABLE KPStaleSkladniki (
    Identyfikator int IDENTITY(1,1) NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrEwid int NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    KodSkladnika varchar(6) NOT NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    Wartosc decimal(12,2) NULL,
    SyWaluty varchar(3) NULL,
    IndeksK int NULL,
    Kategor varchar(10) NULL,
    CzyWartoscWgTabeli bit NULL,
    Oper varchar(16) NULL,
    DataCzas datetime NULL
)
GO

-- Zasiłki chorobowe (KPPLA_ZASILKI; Dziedzinowa KPZasChor) i ich podstawy miesięczne, kwartalne i roczne.
CREATE TABLE KPZasChor (
    TypUmowy char(1) NOT NULL,
    NrEwid int NOT NULL,
    NrZasilku int NOT NULL,
    NrAbsencji int NULL,
    NrUmowy varchar(20) NULL,
    PodstDodat char(1) NULL,
    OkrZasOd datetime NULL,
    OkrZasDo datetime NULL,
    DniKalend smallint NULL,
    CzyKorekta bit NULL,
    DniKorekty smallint NULL,
    KodZasilku varchar(6) NOT NULL,
    PodstawaNetto decimal(10,2) NULL,
    LMcyZaliczonych smallint NULL,
    ProcZasilku smallint NULL,
    WyrownanieDoMin decimal(10,2) NULL,
    StawkaDz decimal(6,2) NULL,
    StawkaDzZwalor decimal(6,2) NULL,
    KwotaZasilku decimal(10,2) NULL,
    WskWaloryzacji decimal(10,4) NULL,
    InneWyplatyNetto decimal(10,2) NULL,
    RokMcLPAbs varchar(6) NULL,
    RokMcLPZas varchar(6) NULL,
    NrListyAbs smallint NULL,
    NrListyZas smallint NULL,
    LMcyDoPodstawy smallint NULL,
    RokMc1Podstawy varchar(6) NULL,
    NrZasilkuMagic int NULL,
    Oper varchar(16) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPZasChor PRIMARY KEY (TypUmowy, NrEwid, NrZasilku)
)
GO

CREATE TABLE KPPodstChorMc (
    NrEwid int NOT NULL,
    KodZasilku varchar(6) NOT NULL,
    TypUmowy char(1) NOT NULL,
    PodstDodat char(1) NOT NULL,
    RokNal smallint NOT NULL,
    McNal smallint NOT NULL,
    DataCiaglosciUmowy datetime NULL,
    DniNomin smallint NULL,
    DniAbsenc smallint NULL,
    Zalicz char(1) NULL,
    SrProcZUS decimal(9,3) NULL,
    PodstawaBrutto decimal(10,2) NULL,
    PodstawaDoUzup decimal(10,2) NULL,
    PodstawaUzupBrutto decimal(10,2) NULL,
    PodstawaNetto decimal(10,2) NULL,
    PodstawaKwartMcNetto decimal(10,2) NULL,
    PodstawaRoczMcNetto decimal(10,2) NULL,
    SkladkiZUSMcOgolem decimal(10,2) NULL,
    PodstawaZUSMcOgolem decimal(10,2) NULL,
    InneWyplatyMcBrutto decimal(10,2) NULL,
    ObliczenieUzytkownika bit NULL,
    Oper varchar(16) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPPodstChorMc PRIMARY KEY (NrEwid, KodZasilku, TypUmowy, PodstDodat, RokNal, McNal)
)
GO

CREATE TABLE KPPodstChorKwart (
    NrEwid int NOT NULL,
    KodZasilku varchar(6) NOT NULL,
    TypUmowy char(1) NOT NULL,
    PodstDodat char(1) NOT NULL,
    RokNal smallint NOT NULL,
    KwartNal smallint NOT NULL,
    RokOLP smallint NULL,
    McOLP smallint NULL,
    PodstawaBrutto decimal(10,2) NULL,
    SkladkiZUS decimal(10,2) NULL,
    Oper varchar(16) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE KPPodstChorRok (
    NrEwid int NOT NULL,
    KodZasilku varchar(6) NOT NULL,
    TypUmowy char(1) NOT NULL,
    PodstDodat char(1) NOT NULL,
    RokNal smallint NOT NULL,
    RokOLP smallint NULL,
    McOLP smallint NULL,
    PodstawaBrutto decimal(10,2) NULL,
    SkladkiZUS decimal(10,2) NULL,
    Oper varchar(16) NULL,
    DataCzas datetime NULL
)
GO

-- Roczne oświadczenia podatkowe osób (KPPodatkiOswiadczRok): rozliczenie przez zakład, adres do PIT, zwolnienie PIT-0.
CREATE TABLE KPPodatkiOswiadczRok (
    NrEwid int NOT NULL,
    Rok smallint NOT NULL,
    AdresDoPit char(1) NULL,
    CzyRozliczaZaklad bit NULL,
    CzyOpozniacProgi bit NULL,
    DataOdZaniechaniaPodatku datetime NULL,
    KwotaZaniechaniaPodatku decimal(10,2) NULL,
    SkladkiZUS decimal(10,2) NULL,
    RodzajOdliczOdPrzych char(1) NULL,
    KwotaOdliczOdPrzych decimal(10,2) NULL,
    RodzajOdliczOdPodatk char(1) NULL,
    KwotaOdliczOdPodat decimal(10,2) NULL,
    AdKraj varchar(3) NULL,
    AdNrMiasta int NULL,
    AdMiasto varchar(40) NULL,
    AdPoczta varchar(40) NULL,
    AdKod varchar(10) NULL,
    AdUlica varchar(40) NULL,
    AdNrDomu varchar(10) NULL,
    AdNrLokalu varchar(10) NULL,
    AdNrGminy int NULL,
    AdGmina varchar(40) NULL,
    AdPowiat varchar(40) NULL,
    AdWojew varchar(40) NULL,
    DataGenerowPit datetime NULL,
    RodzGenerowPit char(1) NULL,
    CzyPodnosicStopePodatkuUC bit NULL,
    CzyZwolnieniePIT0 bit NULL,
    ZwolnieniePIT0DoDnia datetime NULL,
    ZwolnieniePIT0OdDnia datetime NULL,
    Oper varchar(16) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPPodatkiOswiadczRok PRIMARY KEY (NrEwid, Rok)
)
GO

-- The payroll's algorithms (CntrlKPAlgorytmy, CntrlListaPlac.KPAlgorytm*_Oblicz) and their dictionary, from
-- KPAlgorytmy's and KPSlAlgorytm's insert lists.
CREATE TABLE KPSlAlgorytm (
    NrAlgorytmu smallint NOT NULL,
    NazwaAlgorytmu varchar(200) NULL,
    Par1_typ char(1) NULL, Par1_Format varchar(50) NULL, Par1_Opis varchar(200) NULL,
    Par2_Typ char(1) NULL, Par2_Format varchar(50) NULL, Par2_Opis varchar(200) NULL,
    Par3_Typ char(1) NULL, Par3_Format varchar(50) NULL, Par3_Opis varchar(200) NULL,
    Par4_Typ char(1) NULL, Par4_Format varchar(50) NULL, Par4_Opis varchar(200) NULL,
    Par5_Typ char(1) NULL, Par5_Format varchar(50) NULL, Par5_Opis varchar(200) NULL,
    Par6_Typ char(1) NULL, Par6_Format varchar(50) NULL, Par6_Opis varchar(200) NULL,
    Par7_Typ char(1) NULL, Par7_Format varchar(50) NULL, Par7_Opis varchar(200) NULL,
    Par8_Typ char(1) NULL, Par8_Format varchar(50) NULL, Par8_Opis varchar(200) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlAlgorytm PRIMARY KEY (NrAlgorytmu)
)
GO

CREATE TABLE KPAlgorytmy (
    IdAlgorytmu smallint NOT NULL,
    KodSkladn varchar(7) NULL,
    SysWynagr varchar(10) NULL,
    KodSklPodstawy varchar(7) NULL,
    NrAlgorytmu smallint NULL,
    KodSklIlosc varchar(7) NULL,
    Wart_Par1 varchar(100) NULL,
    Wart_Par2 varchar(100) NULL,
    Wart_Par3 varchar(100) NULL,
    Wart_Par4 varchar(100) NULL,
    Wart_Par5 varchar(100) NULL,
    Wart_Par6 varchar(100) NULL,
    Wart_Par7 varchar(100) NULL,
    Wart_Par8 varchar(100) NULL,
    WagaOpis varchar(200) NULL,
    WagaWyrazenie varchar(500) NULL,
    IloscMcyWstecz smallint NULL,
    McStartowyPrzesun smallint NULL,
    KontrolujWynik bit NULL,
    OkresKontrolny char(1) NULL,
    SklZakresuWyniku varchar(7) NULL,
    SposobSumowania char(1) NULL,
    SklPodstawyJestMnoznikiem bit NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPAlgorytmy PRIMARY KEY (IdAlgorytmu)
)
GO

-- A payroll list's calculation report (KPWyplatyRaport), exchange rates (KPWyplatyKursyWalut) and document list
-- (KPWyplatyWykazDokumentow), from their classes' insert lists.
CREATE TABLE KPWyplatyRaport (
    RejestrLP char(1) NOT NULL,
    RokObrach smallint NOT NULL,
    McObrach smallint NOT NULL,
    NrListy smallint NOT NULL,
    DataZapisu datetime NOT NULL,
    Identyfikator int IDENTITY(1,1) NOT NULL,
    NrBledu int NULL,
    Komentarz varchar(500) NULL,
    NrEwid int NULL,
    Wartosc money NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE KPWyplatyKursyWalut (
    OkresO smallint NOT NULL,
    RejestrLP char(1) NOT NULL,
    RokObrach smallint NOT NULL,
    McObrach smallint NOT NULL,
    NrListy smallint NOT NULL,
    SyWaluty varchar(3) NOT NULL,
    KursDoWalutyBilansowej decimal(18,6) NULL,
    DataKursu datetime NULL,
    TKursowBank varchar(20) NULL,
    RodzTabeli char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPWyplatyKursyWalut PRIMARY KEY (OkresO, RejestrLP, RokObrach, McObrach, NrListy, SyWaluty)
)
GO

CREATE TABLE KPWyplatyWykazDokumentow (
    OkresO smallint NOT NULL,
    RejestrLP char(1) NOT NULL,
    RokObrach smallint NOT NULL,
    McObrach smallint NOT NULL,
    NrListy smallint NOT NULL,
    Komorka varchar(20) NOT NULL,
    SymbDokPlac varchar(20) NOT NULL,
    NrDokumentu varchar(30) NOT NULL,
    KodSkladnika varchar(7) NOT NULL,
    RokNal smallint NULL,
    McNal smallint NULL,
    KwartalNal smallint NULL,
    Blokada bit NULL,
    OperBlokuje varchar(20) NULL,
    DataBlokuje datetime NULL,
    Akceptacja bit NULL,
    OperAkceptuje varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPWyplatyWykazDokumentow PRIMARY KEY (OkresO, RejestrLP, RokObrach, McObrach, NrListy, Komorka, SymbDokPlac, NrDokumentu, KodSkladnika)
)
GO

-- GarmeTor's cost indexes (XIndeksKosztow: plant, cost post, account, order), which the payroll components point at.
CREATE TABLE XIndeksKosztow (
    OkresO smallint NULL,
    IndeksK int NOT NULL,
    SyZak varchar(20) NULL,
    SyStan varchar(20) NULL,
    KontoKosztow varchar(30) NULL,
    SyZlec varchar(30) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XIndeksKosztow PRIMARY KEY (IndeksK)
)
GO

-- Plany urlopów (KPEKP_RENREDOR: UCPlanUrlopu, FrmPlanUrlopowDopisz; Dziedzinowa KPPlanUrlopu, DaneHarmonogramy).
CREATE TABLE KPPlanUrlopu (
    NrEwid int NOT NULL,
    PodstDodat char(1) NOT NULL,
    OkresOd datetime NOT NULL,
    OkresDo datetime NULL,
    KodAbsencji varchar(10) NULL,
    TypUmowy char(1) NULL,
    NrUmowy varchar(20) NULL,
    NrAbsencji int NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPPlanUrlopu PRIMARY KEY (NrEwid, PodstDodat, OkresOd)
)
GO

-- Deklaracje ZUS (ExportZUS, CntrlExpZus): dokumenty zgłoszeniowe wysłane do ZUS (KPZUSDokZglosz, KPZUSDOK_Zglosz
-- zapisuje jeden na formularz, datę i osobę) i obowiązki składek umów (KPKUPiCSklZUS.DajObiekt_EksportZus), z list
-- kolumn ich klas.
CREATE TABLE KPZUSDokZglosz (
    SyForm varchar(10) NOT NULL,
    DataDokZglosz datetime NOT NULL,
    NrEwid int NOT NULL,
    LpCzR smallint NOT NULL,
    Pesel varchar(11) NULL,
    NIPZUS varchar(10) NULL,
    InnyDokTozsam varchar(20) NULL,
    NazwiskoZUS varchar(50) NULL,
    Imie1ZUS varchar(30) NULL,
    DataUrodz datetime NULL,
    KodPokrewZUS varchar(2) NULL,
    CzyUtrzymOsUbezp char(1) NULL,
    CzyWspolneGospDom char(1) NULL,
    KodStNiepelnospr char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPZUSDokZglosz PRIMARY KEY (SyForm, DataDokZglosz, NrEwid, LpCzR)
)
GO

CREATE TABLE KPKUPiCSklZUS (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    KodUbZUS varchar(6) NOT NULL,
    OkresOd datetime NOT NULL,
    TypSkladki varchar(10) NOT NULL,
    DataZmiany datetime NOT NULL,
    ObowUbezp char(1) NULL,
    ObowPlatnik char(1) NULL,
    TypZapisu char(1) NULL,
    DataWaznosci datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKUPiCSklZUS PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, KodUbZUS, OkresOd, TypSkladki, DataZmiany)
)
GO

-- Posting rules of the accounting transfer (GarmeTor's XSlObiektyDekretacjiKP: per cost key of a register;
-- XSlObiektyDekretacjiKP2: per component, lists 1 and 2) and the allocation's calculation groups.
CREATE TABLE XSlObiektyDekretacjiKP (
    OkresO smallint NOT NULL,
    RejestrLP char(1) NOT NULL,
    NrKolejny int NOT NULL,
    KodKlucza varchar(7) NULL,
    SumujSkladniki bit NULL,
    SumujOsoby bit NULL,
    SyZak varchar(10) NULL,
    KontoFKWn varchar(60) NULL,
    KontoFKMa varchar(60) NULL,
    RozdzielnikKosztow bit NULL,
    KontoKosztowWNWzor varchar(60) NULL,
    SyRejestru varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlObiektyDekretacjiKP PRIMARY KEY (OkresO, RejestrLP, NrKolejny)
)
GO

CREATE TABLE XSlObiektyDekretacjiKP2 (
    OkresO smallint NOT NULL,
    RejestrLP char(1) NOT NULL,
    RodzajWykazu char(1) NOT NULL,
    NrKolejny int NOT NULL,
    KodSkPl varchar(7) NULL,
    SumujOsoby bit NULL,
    SyZak varchar(10) NULL,
    KontoFKWn varchar(60) NULL,
    KontoFKMa varchar(60) NULL,
    RozdzielnikKosztow bit NULL,
    KontoKosztowWnWzor varchar(60) NULL,
    SyRejestru varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlObiektyDekretacjiKP2 PRIMARY KEY (OkresO, RejestrLP, RodzajWykazu, NrKolejny)
)
GO

CREATE TABLE XKPRozdKoGrupyObliczNazwy (
    RejestrLp char(1) NOT NULL,
    LpGrupy smallint NOT NULL,
    NazwaGrupyOblicz varchar(60) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XKPRozdKoGrupyObliczNazwy PRIMARY KEY (RejestrLp, LpGrupy)
)
GO

CREATE TABLE XKPRozdKoGrupyOblicz (
    RejestrLp char(1) NOT NULL,
    LpGrupy smallint NOT NULL,
    KluczKosztow varchar(7) NOT NULL,
    KolejnoscObliczania smallint NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XKPRozdKoGrupyOblicz PRIMARY KEY (RejestrLp, LpGrupy, KluczKosztow)
)
GO

-- Accounting transfer (KP_FK_Obiekty_Dekretacji, Eksport Navision/SAP): the cost allocation of a payroll list
-- (XKPRozdKo, GarmeTor), keyed by its twelve columns as XKPRozdKo.DajObiekt reads them.
CREATE TABLE XKPRozdKo (
    OkresO smallint NOT NULL,
    RejestrLP char(1) NOT NULL,
    NrDokumentu varchar(20) NOT NULL,
    RodzajKosztow varchar(20) NOT NULL,
    Rok smallint NOT NULL,
    Miesiac smallint NOT NULL,
    ListaPlac smallint NOT NULL,
    NrEwid int NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    KontoKosztow varchar(50) NOT NULL,
    GrupaZdarz varchar(20) NOT NULL,
    SymbolZdarz varchar(20) NOT NULL,
    RodzajDokumentow char(1) NULL,
    NrSystemu char(1) NULL,
    WartoscLPPodst decimal(16,2) NULL,
    WartoscLPWylac decimal(16,2) NULL,
    WartoscDoPodzialu decimal(16,2) NULL,
    WspolczPodzialu decimal(15,10) NULL,
    ProcentOdpisu decimal(13,3) NULL,
    WartoscKosztu decimal(16,2) NULL,
    KluczInfo varchar(50) NULL,
    Info2 varchar(50) NULL,
    Info3 varchar(50) NULL,
    Info4 varchar(50) NULL,
    Info5 varchar(50) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XKPRozdKo PRIMARY KEY (OkresO, RejestrLP, NrDokumentu, RodzajKosztow, Rok, Miesiac, ListaPlac, NrEwid, NrUmowy, KontoKosztow, GrupaZdarz, SymbolZdarz)
)
GO

-- Accounting transfer: the document headers of the interface to FK (XIDokDoD, GarmeTor), one per cost key, pay
-- place and plant of a payroll list (info1-info3), with the WN/MA hints in info5/info6; columns as XIDokDoD names them,
-- the net amounts, VAT rates and amounts 1-9 as the transfer's export file reads them.
CREATE TABLE XIDokDoD (
    Rok int NOT NULL,
    RodzajDokumentow char(1) NOT NULL,
    NrSystemu char(1) NOT NULL,
    CzyZaksFK bit NOT NULL,
    Info1 varchar(30) NOT NULL,
    Info2 varchar(30) NOT NULL,
    Info3 varchar(30) NOT NULL,
    NrDokumentu varchar(30) NOT NULL,
    Info4 varchar(30) NULL,
    Info5 varchar(30) NULL,
    Info6 varchar(30) NULL,
    DataWystawienia datetime NULL,
    DataSprzedazyWplywu datetime NULL,
    TerminZaplaty datetime NULL,
    KwotaBrutto decimal(16,2) NULL,
    NrPary varchar(30) NULL,
    Tresc varchar(100) NULL,
    TrescDod varchar(100) NULL,
    SyRejestru varchar(10) NULL,
    KontoWN varchar(50) NULL,
    KontoMA varchar(50) NULL,
    KluczGlowny varchar(30) NOT NULL,
    Analityka varchar(30) NOT NULL,
    NrDowodu varchar(30) NOT NULL DEFAULT '',
    Netto1 decimal(16,2) NOT NULL DEFAULT 0,
    ProcVAT1 decimal(5,2) NOT NULL DEFAULT 0,
    Kwota1 decimal(16,2) NOT NULL DEFAULT 0,
    Netto2 decimal(16,2) NOT NULL DEFAULT 0,
    ProcVAT2 decimal(5,2) NOT NULL DEFAULT 0,
    Kwota2 decimal(16,2) NOT NULL DEFAULT 0,
    Netto3 decimal(16,2) NOT NULL DEFAULT 0,
    ProcVAT3 decimal(5,2) NOT NULL DEFAULT 0,
    Kwota3 decimal(16,2) NOT NULL DEFAULT 0,
    Netto4 decimal(16,2) NOT NULL DEFAULT 0,
    ProcVAT4 decimal(5,2) NOT NULL DEFAULT 0,
    Kwota4 decimal(16,2) NOT NULL DEFAULT 0,
    Netto5 decimal(16,2) NOT NULL DEFAULT 0,
    ProcVAT5 decimal(5,2) NOT NULL DEFAULT 0,
    Kwota5 decimal(16,2) NOT NULL DEFAULT 0,
    Netto6 decimal(16,2) NOT NULL DEFAULT 0,
    ProcVAT6 decimal(5,2) NOT NULL DEFAULT 0,
    Kwota6 decimal(16,2) NOT NULL DEFAULT 0,
    Netto7 decimal(16,2) NOT NULL DEFAULT 0,
    ProcVAT7 decimal(5,2) NOT NULL DEFAULT 0,
    Kwota7 decimal(16,2) NOT NULL DEFAULT 0,
    Netto8 decimal(16,2) NOT NULL DEFAULT 0,
    ProcVAT8 decimal(5,2) NOT NULL DEFAULT 0,
    Kwota8 decimal(16,2) NOT NULL DEFAULT 0,
    Netto9 decimal(16,2) NOT NULL DEFAULT 0,
    ProcVAT9 decimal(5,2) NOT NULL DEFAULT 0,
    Kwota9 decimal(16,2) NOT NULL DEFAULT 0,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XIDokDoD PRIMARY KEY (Rok, RodzajDokumentow, NrSystemu, CzyZaksFK, Info1, Info2, Info3, NrDokumentu, KluczGlowny, Analityka)
)
GO

-- Definicje raportów o zatrudnionych (R1-R3) i płacowych (R4): tytuły, kolumny i pytania raportu (KPRaportyTytuly, KPRaportyKolumny, KPRaportyPytania)
CREATE TABLE KPRaportyTytuly (
    SyRaportu varchar(8) NOT NULL,
    NrRaportu smallint NOT NULL,
    TytulRaportu varchar(100) NULL,
    Blokada bit NULL,
    Prywatny bit NULL,
    Oper varchar(32) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPRaportyTytuly PRIMARY KEY (SyRaportu, NrRaportu)
)
GO

CREATE TABLE KPRaportyKolumny (
    SyRaportu varchar(8) NOT NULL,
    NrRaportu smallint NOT NULL,
    LpKolumny smallint NOT NULL,
    SyKolumny varchar(10) NULL,
    OpisKolumny varchar(20) NULL,
    OpisNaglowek varchar(20) NULL,
    Widoczna bit NULL,
    Sumowac bit NULL,
    Oper varchar(32) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPRaportyKolumny PRIMARY KEY (SyRaportu, NrRaportu, LpKolumny)
)
GO

CREATE TABLE KPRaportyPytania (
    SyRaportu varchar(8) NOT NULL,
    NrRaportu smallint NOT NULL,
    SyGrupyRap varchar(8) NOT NULL,
    LpPytania int NOT NULL,
    Oper varchar(32) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPRaportyPytania PRIMARY KEY (SyRaportu, NrRaportu, SyGrupyRap, LpPytania)
)
GO

-- Kolumny i pytania do wyboru w definicji raportu (KPRaportyDefKolumny, KPRaportyDefPytania)
CREATE TABLE KPRaportyDefKolumny (
    SyKolumny varchar(10) NOT NULL,
    SyGrupyRap varchar(8) NULL,
    OpisKolumny varchar(20) NULL,
    OpisNaglowek varchar(20) NULL,
    Sumowac bit NULL,
    Oper varchar(32) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPRaportyDefKolumny PRIMARY KEY (SyKolumny)
)
GO

CREATE TABLE KPRaportyDefPytania (
    LpPytania int NOT NULL,
    SyGrupyRap varchar(8) NULL,
    TrescPytania varchar(100) NULL,
    Oper varchar(32) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPRaportyDefPytania PRIMARY KEY (LpPytania)
)
GO

-- Tłumaczenia tytułów, kolumn i pytań (HR_WYDRUKI_TLUMACZ)
CREATE TABLE KPRaportyTytulyJez (
    SyJezyka varchar(8) NOT NULL,
    SyRaportu varchar(8) NOT NULL,
    NrRaportu smallint NOT NULL,
    TytulRaportu varchar(100) NULL,
    Oper varchar(32) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPRaportyTytulyJez PRIMARY KEY (SyJezyka, SyRaportu, NrRaportu)
)
GO

CREATE TABLE KPRaportyDefKolumnyJez (
    SyJezyka varchar(8) NOT NULL,
    SyKolumny varchar(10) NOT NULL,
    OpisKolumny varchar(20) NULL,
    OpisNaglowek varchar(20) NULL,
    Oper varchar(32) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPRaportyDefKolumnyJez PRIMARY KEY (SyJezyka, SyKolumny)
)
GO

CREATE TABLE KPRaportyDefPytaniaJez (
    SyJezyka varchar(8) NOT NULL,
    LpPytania int NOT NULL,
    TrescPytania varchar(100) NULL,
    Oper varchar(32) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPRaportyDefPytaniaJez PRIMARY KEY (SyJezyka, LpPytania)
)
GO

-- Limity stanu zatrudnienia i wskaźnika zatrudnienia niepełnosprawnych w miesiącu (KPLimityZUSNiepelnosp; RokMiesiac = 100 * rok + miesiąc, czyta RCA).
CREATE TABLE KPLimityZUSNiepelnosp (
    RokMiesiac int NOT NULL,
    StanZatrAllEtatyMcLimit decimal(10,3) NULL,
    StanZatrAllEtatyMcReal decimal(10,3) NULL,
    StanZatrInwalEtatyMcReal decimal(10,3) NULL,
    WskZatrInwalMcLimit decimal(5,2) NULL,
    WskZatrInwalMcReal decimal(5,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPLimityZUSNiepelnosp PRIMARY KEY (RokMiesiac)
)
GO

-- Oświadczenia roczne osoby (KPKOPOswiadczRok; Dotyczy '2' czyta algorytm 14 listy płac: limit roczny podstawy składek).
CREATE TABLE KPKOPOswiadczRok (
    NrEwid int NOT NULL,
    Dotyczy char(1) NOT NULL,
    RokPodatkowy int NOT NULL,
    NrOswiadczenia int NOT NULL,
    DataOswiadczenia datetime NULL,
    FormatInf char(1) NULL,
    Tekst varchar(255) NULL,
    WartLiczba decimal(16,2) NULL,
    WartBit bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPOswiadczRok PRIMARY KEY (NrEwid, Dotyczy, RokPodatkowy, NrOswiadczenia)
)
GO

-- Dokumenty do umów (KPDokPrac: CntrlKPDOKPRAC, przetwarzanie seryjne i jego akceptacja); klucz TypDok, SymbolDok, NazwaDok.
CREATE TABLE KPDokPrac (
    TypDok varchar(2) NOT NULL,
    SymbolDok varchar(50) NOT NULL,
    NazwaDok varchar(50) NOT NULL,
    TypUmowy char(1) NULL,
    NrEwid int NULL,
    NrUmowy varchar(20) NULL,
    Rok smallint NULL,
    SymbolDziennika varchar(20) NULL,
    LpDok int NULL,
    DataDokumentu datetime NULL,
    DataUtworzenia datetime NULL,
    Data1Druk datetime NULL,
    DataDruk datetime NULL,
    DataAkcept datetime NULL,
    DataBlokowania datetime NULL,
    DataPrzekazania datetime NULL,
    BlokadaEdycji bit NULL,
    OperAkcept varchar(20) NULL,
    Komentarz varchar(255) NULL,
    OpisDok varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPDokPrac PRIMARY KEY (TypDok, SymbolDok, NazwaDok)
)
GO

-- Staże pracy umów (KPUPStaz: rodzaj stażu, okresy zaliczone, data ciągłości, tablica wymiarów).
CREATE TABLE KPUPStaz (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    RodzStazu int NOT NULL,
    Zalicz char(1) NULL,
    ZalOkrOd datetime NULL,
    ZalOkrDo datetime NULL,
    LLMMDD varchar(6) NULL,
    DataCiagl datetime NULL,
    OkresyZaliczDni int NULL,
    OkresyOdliczDni int NULL,
    KorektaDni int NULL,
    NrTablicySt int NULL,
    DataUprWyplaty datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPUPStaz PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, RodzStazu)
)
GO

-- Okresy nieskładkowe odliczane od stażu (FrmKPZATR_STAZ: KPAbsencStaz.DajWszystkoDlaKPStaze, Dopisz/Modyfikuj).
CREATE TABLE KPAbsencStaz (
    RodzStazu smallint NOT NULL,
    NrEwid int NOT NULL,
    PodstDodat char(1) NOT NULL,
    KodAbsencji varchar(10) NOT NULL,
    OdlOkrOd datetime NOT NULL,
    OdlOkrDo datetime NULL,
    Odlicz char(1) NULL,
    TypUmowy char(1) NULL,
    NrUmowy varchar(20) NULL,
    LLMMDD varchar(6) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPAbsencStaz PRIMARY KEY (RodzStazu, NrEwid, PodstDodat, KodAbsencji, OdlOkrOd)
)
GO

-- Wyniki weryfikacji danych kadrowych (raport błędów CntrlKPKUPICKontrola: KPKUPiCKontrola.Dopisz/DajWszystko).
CREATE TABLE KPKUPiCKontrola (
    DataZapisu datetime NOT NULL,
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    NrProcedury smallint NOT NULL,
    PodstDodat char(1) NULL,
    Komentarz256 varchar(256) NULL,
    IleDniPoTerminie int NULL,
    OperKadr varchar(20) NULL,
    OperPlac varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKUPiCKontrola PRIMARY KEY (DataZapisu, NrEwid, TypUmowy, NrUmowy, NrProcedury)
)
GO

-- Składniki płacowe umów (KPKUPlace: zmiana płac bez wpisu w historii umowy, raport błędów).
CREATE TABLE KPKUPlace (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    DataZmiany datetime NOT NULL,
    KodSkladn varchar(10) NOT NULL,
    KodSklPodstawy varchar(10) NULL,
    KwotaBazowa decimal(15,2) NULL,
    ProcPodstawy decimal(9,4) NULL,
    DataWazn datetime NULL,
    Kateg varchar(10) NULL,
    Waluta varchar(3) NULL,
    Wartosc decimal(15,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKUPlace PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, DataZmiany, KodSkladn)
)
GO

-- Badania lekarskie, szkolenia BHP i uprawnienia zawodowe osób (KPKOPBadania, KPKOPKursBHP, KPKOPUprZawod).
CREATE TABLE KPKOPBadania (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    DataBadania datetime NOT NULL,
    KodBadania varchar(10) NOT NULL,
    WynikBadania varchar(100) NULL,
    DataNastBad datetime NULL,
    KodNastBad varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPBadania PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, DataBadania, KodBadania)
)
GO

CREATE TABLE KPKOPKursBHP (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    DataKursu datetime NOT NULL,
    KodKursu varchar(10) NOT NULL,
    DataNastKursu datetime NULL,
    KodNastKursu varchar(10) NULL,
    NrSwiadectwa varchar(50) NULL,
    NazwaPodmiotu varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPKursBHP PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, DataKursu, KodKursu)
)
GO

-- Nagrody i kary osób (Dziedzinowa/KPKOPNagrody, KPKOPKary; CtrlKPZATR_NAGRODY, CtrlKPZATR_KARY).
CREATE TABLE KPKOPNagrody (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    DataNagrody datetime NOT NULL,
    RodzajNagrody char(1) NULL,
    KodNagrody varchar(10) NULL,
    Kwota decimal(10,2) NULL,
    Uzasadnienie varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPNagrody PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, DataNagrody)
)
GO

CREATE TABLE KPKOPKary (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    DataKary datetime NOT NULL,
    RodzajKary char(1) NULL,
    KodKary varchar(10) NULL,
    Kwota decimal(10,2) NULL,
    Uzasadnienie varchar(255) NULL,
    DataPrzedawnienia datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPKary PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, DataKary)
)
GO

-- Zatrudnienie u poprzednich pracodawców i jego staże (Dziedzinowa/KPObcyPrac, KPObcyPracStaz; FrmKPZATR_STAZ).
CREATE TABLE KPObcyPrac (
    NrEwid int NOT NULL,
    LpZapisu int NOT NULL,
    DzZatrOd datetime NULL,
    DzZatrDo datetime NULL,
    NZaklad varchar(100) NULL,
    KodZwoln varchar(10) NULL,
    LLMMDD varchar(6) NULL,
    StPracy varchar(100) NULL,
    Etat varchar(10) NULL,
    KodZawodu varchar(10) NULL,
    SyKraj varchar(3) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPObcyPrac PRIMARY KEY (NrEwid, LpZapisu)
)
GO

CREATE TABLE KPObcyPracStaz (
    NrEwid int NOT NULL,
    LpZapisu int NOT NULL,
    RodzStazu int NOT NULL,
    PodstDodat char(1) NOT NULL,
    ZaOkrOd datetime NOT NULL,
    ZaOkrDo datetime NULL,
    Zalicz char(1) NULL,
    LLMMDD varchar(6) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPObcyPracStaz PRIMARY KEY (NrEwid, LpZapisu, RodzStazu, PodstDodat, ZaOkrOd)
)
GO

CREATE TABLE KPKOPUprZawod (
    NrEwid int NOT NULL,
    KodUprZawod varchar(10) NOT NULL,
    DataNabycia datetime NOT NULL,
    NrDokumentu varchar(50) NULL,
    DataDokum datetime NULL,
    DataWaznosci datetime NULL,
    NazwaPodmiotu varchar(100) NULL,
    Komentarz varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPUprZawod PRIMARY KEY (NrEwid, KodUprZawod, DataNabycia)
)
GO

-- Okresy pracy w szczególnych warunkach osoby w roku (Dziedzinowa KPKOPWarunkiSzczegolne; raport ZSWA,
-- CntrlExpZus.KPEkspZUS_Form_ZSWA); kolumny z jej poleceń select/insert, klucz z jej DajObiekt.
CREATE TABLE KPKOPWarunkiSzczegolne (
    NrEwid int NOT NULL,
    Rok smallint NOT NULL,
    PodstDodat char(1) NOT NULL,
    OdDnia datetime NOT NULL,
    NrUmowy varchar(20) NULL,
    TypUmowy char(1) NULL,
    DoDnia datetime NULL,
    KodStPr varchar(10) NULL,
    KodWarSzczeg varchar(10) NULL,
    KodZUS varchar(10) NULL,
    DniPracy smallint NULL,
    Opis varchar(255) NULL,
    ZrodloDanych char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPWarunkiSzczegolne PRIMARY KEY (NrEwid, Rok, PodstDodat, OdDnia)
)
GO

-- Warunki szczególne pracy stanowisk służbowych (Slowniki/KPSlWarSzczeg_StanowSl): pozycja słownika różnego
-- warunków szczególnych przypisana stanowisku (słownik XSS) od - do dnia, z metodą obliczania dni.
CREATE TABLE KPSlWarSzczeg_StanowSl (
    SymbSlow varchar(10) NOT NULL,
    Kod varchar(20) NOT NULL,
    SySlow varchar(10) NOT NULL,
    KodStPr varchar(20) NOT NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    MetodaObliczDni char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlWarSzczeg_StanowSl PRIMARY KEY (SymbSlow, Kod, SySlow, KodStPr)
)
GO

-- Wcześniejsza z dwóch dat; pusta (NULL) nie ogranicza (koniec umowy: data zakończenia lub data "do").
CREATE FUNCTION dbo.KPMinDate (@Data1 datetime, @Data2 datetime)
RETURNS datetime
AS
BEGIN
    RETURN (CASE WHEN @Data1 IS NULL OR @Data2 < @Data1 THEN @Data2 ELSE @Data1 END)
END
GO

-- Wykształcenie i kursy osoby (KPKOPWykszt, KPKOPKursy; raporty o zatrudnionych).
CREATE TABLE KPKOPWykszt (
    NrEwid int NOT NULL,
    GlowneRownol char(1) NOT NULL,
    DataUkonczenia datetime NOT NULL,
    DataRozpoczecia datetime NULL,
    NazwaSzkoly varchar(100) NULL,
    TytulNaukowy varchar(50) NULL,
    NtSwiadectwa varchar(50) NULL,
    DataDokum datetime NULL,
    KodWykszt varchar(10) NULL,
    UkonczoneWTerminie bit NULL,
    TrybNauki char(1) NULL,
    TypSzkoly varchar(10) NULL,
    LataStazUrlop smallint NULL,
    KodZawoduWyucz varchar(10) NULL,
    KodSpecjalizacji varchar(10) NULL,
    CzyZawodWykonywany bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPWykszt PRIMARY KEY (NrEwid, GlowneRownol, DataUkonczenia)
)
GO

CREATE TABLE KPKOPKursy (
    NrEwid int NOT NULL,
    DataRozpoczecia datetime NOT NULL,
    KodKursu varchar(10) NOT NULL,
    DataUkonczenia datetime NULL,
    NrDokumentu varchar(50) NULL,
    KodSpecjalizacji varchar(10) NULL,
    DataWaznosci datetime NULL,
    KodNastKursu varchar(10) NULL,
    NazwaPodmiotu varchar(100) NULL,
    Komentarz varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKOPKursy PRIMARY KEY (NrEwid, DataRozpoczecia, KodKursu)
)
GO

-- Funkcja bazy wołana przez raporty o zatrudnionych (BazaRaportyOZatrudnionych; KPMinDate wyżej): staż od dnia do dnia włącznie jako 'LL:MM:DD' (jak WymiarCzasuLMD(dataOd, dataDo).ToString(): dni pożyczane
-- z miesiąca daty początkowej, miesiące z roku).
CREATE FUNCTION dbo.KPSTAZ_LMD (@dataOd datetime, @dataDo datetime)
RETURNS varchar(8)
AS
BEGIN
    RETURN (RIGHT('0' + CONVERT(varchar(4), YEAR(DATEADD(DAY, 1, @dataDo)) - YEAR(@dataOd)
                - CASE WHEN MONTH(DATEADD(DAY, 1, @dataDo)) - MONTH(@dataOd) - CASE WHEN DAY(DATEADD(DAY, 1, @dataDo)) < DAY(@dataOd) THEN 1 ELSE 0 END < 0 THEN 1 ELSE 0 END), 2)
        + ':' + RIGHT('0' + CONVERT(varchar(2), (MONTH(DATEADD(DAY, 1, @dataDo)) - MONTH(@dataOd)
                - CASE WHEN DAY(DATEADD(DAY, 1, @dataDo)) < DAY(@dataOd) THEN 1 ELSE 0 END - (-12)) % 12), 2)
        + ':' + RIGHT('0' + CONVERT(varchar(2), DAY(DATEADD(DAY, 1, @dataDo)) - DAY(@dataOd)
                - CASE WHEN DAY(DATEADD(DAY, 1, @dataDo)) < DAY(@dataOd) THEN -DAY(EOMONTH(@dataOd)) ELSE 0 END), 2))
END
GO

-- ===== Funkcje i procedury składowane bazy wołane przez kod kadr i płac (dbo.X(...), Proc...): napisane z tego, co
-- wywołujący podają i czytają. Procedury mają parametry @0..@n: pod tymi nazwami wiąże je SqlServSQL.

-- Data z roku, miesiąca i dnia (rejestr wypłat, wypłaty osób: miesiąc obrachunkowy RokObrach/McObrach).
CREATE FUNCTION dbo.DataZRokMcDz (@rok int, @mc int, @dz int)
RETURNS datetime
AS
BEGIN
    RETURN (DATEADD(DAY, @dz - 1, DATEADD(MONTH, @mc - 1, DATEADD(YEAR, @rok - 1900, 0))))
END
GO

-- Pierwszy dzień miesiąca daty (północ).
CREATE FUNCTION dbo.PoczatekMc (@data datetime)
RETURNS datetime
AS
BEGIN
    RETURN (DATEADD(MONTH, DATEDIFF(MONTH, 0, @data), 0))
END
GO

-- Ostatni dzień miesiąca daty (północ).
CREATE FUNCTION dbo.KoniecMc (@data datetime)
RETURNS datetime
AS
BEGIN
    RETURN (DATEADD(DAY, -1, DATEADD(MONTH, DATEDIFF(MONTH, 0, @data) + 1, 0)))
END
GO

-- Godzina i minuty daty jako H.MM (7:45 to 7.45; KPAbsenc, DaneHarmonogramy: godziny ewidencji czasu pracy).
CREATE FUNCTION dbo.KPDajHMCzasZDatyCzas (@DataCzas datetime)
RETURNS decimal(5, 2)
AS
BEGIN
    RETURN (DATEPART(hour, @DataCzas) + DATEPART(minute, @DataCzas) / 100.0)
END
GO

-- Data przesunięta o godziny i minuty podane jako H.MM.
CREATE FUNCTION dbo.KPPrzesunDateCzasOHMCzas (@Data datetime, @HMCzas decimal(5, 2))
RETURNS datetime
AS
BEGIN
    RETURN (DATEADD(minute, CAST(@HMCzas AS int) * 60 + ROUND((@HMCzas - CAST(@HMCzas AS int)) * 100, 0), @Data))
END
GO

-- Rachunki osoby po zmianie priorytetu rachunku (XKOPBank.XKOPBankPriorytetNumer, zakładka kont bankowych): podany
-- rachunek @2 dostaje priorytet @3, pozostałe idą po nim w dotychczasowej kolejności, numerowane od 0 (po usunięciu
-- rachunku pozostałe po kolei); zwraca rachunki osoby z priorytetami.
CREATE PROCEDURE dbo.XKOPBankPriorytetNumer @0 varchar(3), @1 int, @2 varchar(40), @3 int
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE XKOPBank SET Priorytet = n.p
    FROM (SELECT o.Rachunek, CASE WHEN o.Rachunek = @2 THEN @3
                ELSE o.r + CASE WHEN o.r >= @3 AND EXISTS (SELECT 1 FROM XKOPBank WHERE SySlow = @0 AND NrEwid = @1 AND Rachunek = @2) THEN 1 ELSE 0 END END AS p
          FROM (SELECT Rachunek, ROW_NUMBER() OVER (PARTITION BY CASE WHEN Rachunek = @2 THEN 1 ELSE 0 END ORDER BY Priorytet, Rachunek) - 1 AS r
                FROM XKOPBank WHERE SySlow = @0 AND NrEwid = @1) o) n
    WHERE XKOPBank.SySlow = @0 AND XKOPBank.NrEwid = @1 AND XKOPBank.Rachunek = n.Rachunek;
    SELECT SySlow, NrEwid, Rachunek, Priorytet FROM XKOPBank WHERE SySlow = @0 AND NrEwid = @1 ORDER BY Priorytet
END
GO

-- Statystyki zatrudnienia, etap 1 naliczenia dziennego (CntrlKPStatystyki.NoweNaliczenieDzienne): stan na dzień @0 każdej
-- umowy trwającej tego dnia (od DataUmowyOd do zakończenia lub końca umowy) w KPStZatrD i naliczenie w archiwum KPStArchD.
-- Dane umowy z ostatniej zmiany U/A historii KPKHP do tego dnia (system wynagradzania także ze zmian P); umowa
-- zawieszona (zmiana C obejmująca dzień) ma status C i kod zawieszenia, inna status W i kod pusty; kod pusty ma też
-- wiersz, gdy umowa lub osoba kodu nie ma (np. stopnia niepełnosprawności).
CREATE PROCEDURE dbo.KPGenStanZatrData @0 datetime, @1 varchar(20)
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO KPStZatrD (SySlow, DataStanu, TypUmowy, NrEwid, NrUmowy, StatusZatrudn, KodUmowy, KodZwoln, Zaklad, Komorka, StanowPr, RodzStanPr,
        SysWynagr, MiejsceWyplaty, KodZawiesz, KodInwal, KodWykszt, KodWyksztGUS, KodZawodu, KodZawoduGUS, StatusUmowy, Wiek, Plec, Etat, EtatDec,
        PodstDodat, Oper, DataCzas)
    SELECT 'XKP', @0, u.TypUmowy, u.NrEwid, u.NrUmowy, u.StatusZatrudn, COALESCE(u.KodUmowy, ''), COALESCE(u.KodZakoncz, ''),
        COALESCE(h.Zaklad, ''), COALESCE(h.Komorka, ''), COALESCE(h.StanowPr, ''), COALESCE(st.RodzajStPr, ''),
        COALESCE((SELECT TOP 1 p.SysWynagr FROM KPKHP p WHERE p.NrEwid = u.NrEwid AND p.TypUmowy = u.TypUmowy AND p.NrUmowy = u.NrUmowy
            AND p.TypZmiany IN ('U', 'A', 'P') AND p.DataZmiany <= @0 ORDER BY p.DataZmiany DESC), ''),
        COALESCE(h.MiejsceWypl, ''),
        COALESCE((SELECT TOP 1 c.KodZawiesz FROM KPKHP c WHERE c.NrEwid = u.NrEwid AND c.TypUmowy = u.TypUmowy AND c.NrUmowy = u.NrUmowy
            AND c.TypZmiany = 'C' AND c.DZawieszOd <= @0 AND COALESCE(c.DZawieszDo, @0) >= @0 ORDER BY c.DZawieszOd DESC), ''),
        COALESCE((SELECT TOP 1 i.StopNiepelnospr FROM KPKOPInwal i WHERE i.NrEwid = u.NrEwid AND i.DataPrzyznania <= @0
            AND COALESCE(i.DataWaznosci, @0) >= @0 ORDER BY i.DataPrzyznania DESC), ''),
        COALESCE(k.KodWykszt, ''), COALESCE(wy.KodGUS, ''), COALESCE(k.KodZawoduWykon, ''), COALESCE(za.KodGUS, ''),
        CASE WHEN EXISTS (SELECT 1 FROM KPKHP c WHERE c.NrEwid = u.NrEwid AND c.TypUmowy = u.TypUmowy AND c.NrUmowy = u.NrUmowy
            AND c.TypZmiany = 'C' AND c.DZawieszOd <= @0 AND COALESCE(c.DZawieszDo, @0) >= @0) THEN 'C' ELSE 'W' END,
        DATEDIFF(YEAR, x.DataUrodz, @0) - CASE WHEN DATEADD(YEAR, DATEDIFF(YEAR, x.DataUrodz, @0), x.DataUrodz) > @0 THEN 1 ELSE 0 END,
        COALESCE(x.Plec, ''), h.Etat,
        CASE WHEN CHARINDEX('/', h.Etat) > 1 THEN CAST(LEFT(h.Etat, CHARINDEX('/', h.Etat) - 1) AS decimal(9, 4))
            / NULLIF(CAST(SUBSTRING(h.Etat, CHARINDEX('/', h.Etat) + 1, 10) AS decimal(9, 4)), 0) END,
        u.PodstDodat, @1, GETDATE()
    FROM KPKUPiC u
    INNER JOIN XKOP x ON x.SySlow = 'XKP' AND x.NrEwid = u.NrEwid
    LEFT OUTER JOIN KPKOP k ON k.SySlow = 'XKP' AND k.NrEwid = u.NrEwid
    LEFT OUTER JOIN KPKHP h ON h.NrEwid = u.NrEwid AND h.TypUmowy = u.TypUmowy AND h.NrUmowy = u.NrUmowy AND h.TypZmiany IN ('U', 'A')
        AND h.DataZmiany = (SELECT MAX(w.DataZmiany) FROM KPKHP w WHERE w.NrEwid = u.NrEwid AND w.TypUmowy = u.TypUmowy AND w.NrUmowy = u.NrUmowy
            AND w.TypZmiany IN ('U', 'A') AND w.DataZmiany <= @0)
    LEFT OUTER JOIN KPSlStPr st ON st.SySlow = 'XSS' AND st.Kod = h.StanowPr
    LEFT OUTER JOIN KPSlRozne wy ON wy.SymbSlow = '104' AND wy.Kod = k.KodWykszt
    LEFT OUTER JOIN KPSlRozne za ON za.SymbSlow = '103' AND za.Kod = k.KodZawoduWykon
    WHERE u.DataUmowyOd <= @0 AND COALESCE(u.DataZakoncz, u.DataUmowyDo, @0) >= @0;
    INSERT INTO KPStArchD (SySlow, DataStanu, Oper, DataCzas) VALUES ('XKP', @0, @1, GETDATE())
END
GO

-- Statystyki zatrudnienia, etap 1 naliczenia miesięcznego @0 (rok*100+miesiąc; CntrlKPStatystyki.NoweNaliczenieMiesieczne)
-- za miesiąc @2 roku @1: wiersz KPStZatrS umowy trwającej w miesiącu od jej pierwszego dnia w miesiącu i od każdej
-- zmiany w nim (zmiana U/A/P historii KPKHP, początek zawieszenia C i dzień po jego końcu), z danymi na ten dzień jak
-- w naliczeniu dziennym, z liczbą
-- dni do następnej zmiany (DniEtatoPrac; ostatni wiersz do końca umowy lub miesiąca włącznie), z minus liczbą dni
-- nieanulowanych absencji chorobowych umowy (słownik A, typ C..) w tych dniach (DniEtatoChoroby: korekta etatu o 1/30
-- za dzień, FrmWarunkiPrezentacjiImienne), i naliczenie w archiwum KPStArchS.
CREATE PROCEDURE dbo.KPGenStanZatrMc @0 int, @1 int, @2 int, @3 varchar(20)
AS
BEGIN
    SET NOCOUNT ON;
    WITH Miesiac (Poczatek, Koniec) AS (
        SELECT dbo.DataZRokMcDz(@1, @2, 1), dbo.KoniecMc(dbo.DataZRokMcDz(@1, @2, 1))),
    Umowy (TypUmowy, NrEwid, NrUmowy, Poczatek, Koniec) AS (
        SELECT u.TypUmowy, u.NrEwid, u.NrUmowy, CASE WHEN u.DataUmowyOd > m.Poczatek THEN u.DataUmowyOd ELSE m.Poczatek END,
            CASE WHEN COALESCE(u.DataZakoncz, u.DataUmowyDo, m.Koniec) < m.Koniec THEN COALESCE(u.DataZakoncz, u.DataUmowyDo) ELSE m.Koniec END
        FROM KPKUPiC u
        CROSS JOIN Miesiac m
        WHERE u.DataUmowyOd <= m.Koniec AND COALESCE(u.DataZakoncz, u.DataUmowyDo, m.Poczatek) >= m.Poczatek),
    Zmiany (TypUmowy, NrEwid, NrUmowy, DataZmiany) AS (
        SELECT TypUmowy, NrEwid, NrUmowy, Poczatek FROM Umowy
        UNION
        SELECT z.TypUmowy, z.NrEwid, z.NrUmowy, z.Data
        FROM (SELECT u.TypUmowy, u.NrEwid, u.NrUmowy, u.Poczatek, u.Koniec, h.DataZmiany AS Data
              FROM Umowy u INNER JOIN KPKHP h ON h.NrEwid = u.NrEwid AND h.TypUmowy = u.TypUmowy AND h.NrUmowy = u.NrUmowy
              WHERE h.TypZmiany IN ('U', 'A', 'P')
              UNION ALL
              SELECT u.TypUmowy, u.NrEwid, u.NrUmowy, u.Poczatek, u.Koniec, h.DZawieszOd
              FROM Umowy u INNER JOIN KPKHP h ON h.NrEwid = u.NrEwid AND h.TypUmowy = u.TypUmowy AND h.NrUmowy = u.NrUmowy
              WHERE h.TypZmiany = 'C'
              UNION ALL
              SELECT u.TypUmowy, u.NrEwid, u.NrUmowy, u.Poczatek, u.Koniec, DATEADD(DAY, 1, h.DZawieszDo)
              FROM Umowy u INNER JOIN KPKHP h ON h.NrEwid = u.NrEwid AND h.TypUmowy = u.TypUmowy AND h.NrUmowy = u.NrUmowy
              WHERE h.TypZmiany = 'C') z
        WHERE z.Data > z.Poczatek AND z.Data <= z.Koniec)
    INSERT INTO KPStZatrS (SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany, StatusZatrudn, KodUmowy, KodZwoln, Zaklad, Komorka, StanowPr,
        RodzStanowPr, SysWynagr, MiejsceWypl, KodZawiesz, KodInwal, KodWykszt, KodWyksztGus, KodZawodu, KodZawoduGus, StatusUmowy, Wiek, Plec, Etat,
        DniEtatoPrac, PodstDodat, Oper, DataCzas)
    SELECT 'XKP', @0, u.NrEwid, u.NrUmowy, u.TypUmowy, z.DataZmiany, u.StatusZatrudn, COALESCE(u.KodUmowy, ''), COALESCE(u.KodZakoncz, ''),
        COALESCE(h.Zaklad, ''), COALESCE(h.Komorka, ''), COALESCE(h.StanowPr, ''), COALESCE(st.RodzajStPr, ''),
        COALESCE((SELECT TOP 1 p.SysWynagr FROM KPKHP p WHERE p.NrEwid = u.NrEwid AND p.TypUmowy = u.TypUmowy AND p.NrUmowy = u.NrUmowy
            AND p.TypZmiany IN ('U', 'A', 'P') AND p.DataZmiany <= z.DataZmiany ORDER BY p.DataZmiany DESC), ''),
        COALESCE(h.MiejsceWypl, ''),
        COALESCE((SELECT TOP 1 c.KodZawiesz FROM KPKHP c WHERE c.NrEwid = u.NrEwid AND c.TypUmowy = u.TypUmowy AND c.NrUmowy = u.NrUmowy
            AND c.TypZmiany = 'C' AND c.DZawieszOd <= z.DataZmiany AND COALESCE(c.DZawieszDo, z.DataZmiany) >= z.DataZmiany ORDER BY c.DZawieszOd DESC), ''),
        COALESCE((SELECT TOP 1 i.StopNiepelnospr FROM KPKOPInwal i WHERE i.NrEwid = u.NrEwid AND i.DataPrzyznania <= z.DataZmiany
            AND COALESCE(i.DataWaznosci, z.DataZmiany) >= z.DataZmiany ORDER BY i.DataPrzyznania DESC), ''),
        COALESCE(k.KodWykszt, ''), COALESCE(wy.KodGUS, ''), COALESCE(k.KodZawoduWykon, ''), COALESCE(za.KodGUS, ''),
        CASE WHEN EXISTS (SELECT 1 FROM KPKHP c WHERE c.NrEwid = u.NrEwid AND c.TypUmowy = u.TypUmowy AND c.NrUmowy = u.NrUmowy
            AND c.TypZmiany = 'C' AND c.DZawieszOd <= z.DataZmiany AND COALESCE(c.DZawieszDo, z.DataZmiany) >= z.DataZmiany) THEN 'C' ELSE 'W' END,
        DATEDIFF(YEAR, x.DataUrodz, z.DataZmiany) - CASE WHEN DATEADD(YEAR, DATEDIFF(YEAR, x.DataUrodz, z.DataZmiany), x.DataUrodz) > z.DataZmiany THEN 1 ELSE 0 END,
        COALESCE(x.Plec, ''), h.Etat,
        DATEDIFF(DAY, z.DataZmiany, COALESCE((SELECT MIN(n.DataZmiany) FROM Zmiany n WHERE n.TypUmowy = z.TypUmowy AND n.NrEwid = z.NrEwid
            AND n.NrUmowy = z.NrUmowy AND n.DataZmiany > z.DataZmiany), DATEADD(DAY, 1, o.Koniec))),
        u.PodstDodat, @3, GETDATE()
    FROM Zmiany z
    INNER JOIN Umowy o ON o.TypUmowy = z.TypUmowy AND o.NrEwid = z.NrEwid AND o.NrUmowy = z.NrUmowy
    INNER JOIN KPKUPiC u ON u.TypUmowy = z.TypUmowy AND u.NrEwid = z.NrEwid AND u.NrUmowy = z.NrUmowy
    INNER JOIN XKOP x ON x.SySlow = 'XKP' AND x.NrEwid = u.NrEwid
    LEFT OUTER JOIN KPKOP k ON k.SySlow = 'XKP' AND k.NrEwid = u.NrEwid
    LEFT OUTER JOIN KPKHP h ON h.NrEwid = u.NrEwid AND h.TypUmowy = u.TypUmowy AND h.NrUmowy = u.NrUmowy AND h.TypZmiany IN ('U', 'A')
        AND h.DataZmiany = (SELECT MAX(w.DataZmiany) FROM KPKHP w WHERE w.NrEwid = u.NrEwid AND w.TypUmowy = u.TypUmowy AND w.NrUmowy = u.NrUmowy
            AND w.TypZmiany IN ('U', 'A') AND w.DataZmiany <= z.DataZmiany)
    LEFT OUTER JOIN KPSlStPr st ON st.SySlow = 'XSS' AND st.Kod = h.StanowPr
    LEFT OUTER JOIN KPSlRozne wy ON wy.SymbSlow = '104' AND wy.Kod = k.KodWykszt
    LEFT OUTER JOIN KPSlRozne za ON za.SymbSlow = '103' AND za.Kod = k.KodZawoduWykon;
    UPDATE KPStZatrS SET DniEtatoChoroby = -COALESCE((SELECT SUM(DATEDIFF(DAY,
            CASE WHEN a.DataOd > KPStZatrS.DataZmiany THEN a.DataOd ELSE KPStZatrS.DataZmiany END,
            CASE WHEN a.DataDo < DATEADD(DAY, KPStZatrS.DniEtatoPrac, KPStZatrS.DataZmiany) THEN DATEADD(DAY, 1, a.DataDo)
                ELSE DATEADD(DAY, KPStZatrS.DniEtatoPrac, KPStZatrS.DataZmiany) END))
        FROM KPAbsenc a INNER JOIN XSlSkPl sk ON sk.KodSkl = a.KodAbsencji AND sk.SySlowSkPl = 'A' AND sk.TypSkPl LIKE 'C%'
        WHERE a.NrEwid = KPStZatrS.NrEwid AND a.TypUmowy = KPStZatrS.TypUmowy AND a.NrUmowy = KPStZatrS.NrUmowy AND COALESCE(a.Anulowanie, 0) = 0
            AND a.DataOd < DATEADD(DAY, KPStZatrS.DniEtatoPrac, KPStZatrS.DataZmiany) AND a.DataDo >= KPStZatrS.DataZmiany), 0)
    WHERE SySlow = 'XKP' AND LpNaliczenia = @0;
    INSERT INTO KPStArchS (SySlow, LpNaliczenia, RokStanu, McStanu, Oper, DataCzas) VALUES ('XKP', @0, @1, @2, @3, GETDATE())
END
GO

-- Statystyki zatrudnienia, etap 2 naliczenia dziennego (CntrlKPStatystyki.WykonajNaliczenieSODzienne): umowy stanu dnia
-- @0 w liściach modelu struktury @2 okresu @3 (KPStZatrSoD), do których należą: element liścia i każdego węzła na jego
-- drodze (AdresPop: po 10 znaków na poziom, symbol słownika segmentu i kod) jest elementem umowy w słowniku segmentu -
-- zakład, komórka, stanowisko, system wynagradzania stanu dnia albo kod umowy w słowniku dowolnym (KPKUPiCSlowSO).
CREATE PROCEDURE dbo.KPGenStanSOData @0 datetime, @1 varchar(20), @2 smallint, @3 smallint
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO KPStZatrSoD (SySlow, DataStanu, TypUmowy, NrEwid, NrUmowy, NrDef, LpPrez, SySlowElem, KodElem, AdresPop, Oper, DataCzas)
    SELECT s.SySlow, s.DataStanu, s.TypUmowy, s.NrEwid, s.NrUmowy, d.NrDef, d.LpPrez, d.SySlowSegm, d.KodElem, d.AdresPop, @1, GETDATE()
    FROM KPStZatrD s
    INNER JOIN XSODef d ON d.OkresO = @3 AND d.NrDef = @2 AND COALESCE(d.OdDnia, @0) <= @0 AND COALESCE(d.DoDnia, @0) >= @0
    WHERE s.SySlow = 'XKP' AND s.DataStanu = @0
        AND NOT EXISTS (SELECT 1 FROM XSODef n WHERE n.OkresO = d.OkresO AND n.NrDef = d.NrDef
            AND n.AdresPop = d.AdresPop + d.SySlowSegm + LEFT(d.KodElem + '       ', 7))
        AND NOT EXISTS (SELECT 1 FROM XSODef a WHERE a.OkresO = d.OkresO AND a.NrDef = d.NrDef
            AND d.AdresPop + d.SySlowSegm + LEFT(d.KodElem + '       ', 7) LIKE a.AdresPop + a.SySlowSegm + LEFT(a.KodElem + '       ', 7) + '%'
            AND a.KodElem <> COALESCE(CASE a.SySlowSegm WHEN 'XSZ' THEN s.Zaklad WHEN 'XSK' THEN s.Komorka WHEN 'XSS' THEN s.StanowPr WHEN 'XSW' THEN s.SysWynagr
                ELSE (SELECT TOP 1 so.Kod FROM KPKUPiCSlowSO so WHERE so.OkresO = @3 AND so.NrEwid = s.NrEwid AND so.TypUmowy = s.TypUmowy
                    AND so.NrUmowy = s.NrUmowy AND so.SySlow = a.SySlowSegm AND so.DataZmiany <= @0 ORDER BY so.DataZmiany DESC) END, ''))
END
GO

-- Statystyki zatrudnienia, etap 2 naliczenia miesięcznego @0 (CntrlKPStatystyki.WykonajNaliczenieSOMiesieczne): wiersze
-- naliczenia w liściach modelu struktury @4 okresu @5 (KPStZatrSoS), jak w naliczeniu dziennym na dzień zmiany wiersza.
CREATE PROCEDURE dbo.KPGenStanSOMc @0 int, @1 int, @2 int, @3 varchar(20), @4 smallint, @5 smallint
AS
BEGIN
    SET NOCOUNT ON;
    INSERT INTO KPStZatrSoS (SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany, NrDef, LpPrez, SySlowElem, KodElem, AdresPop, Oper, DataCzas)
    SELECT s.SySlow, s.LpNaliczenia, s.NrEwid, s.NrUmowy, s.TypUmowy, s.DataZmiany, d.NrDef, d.LpPrez, d.SySlowSegm, d.KodElem, d.AdresPop, @3, GETDATE()
    FROM KPStZatrS s
    INNER JOIN XSODef d ON d.OkresO = @5 AND d.NrDef = @4 AND COALESCE(d.OdDnia, s.DataZmiany) <= s.DataZmiany AND COALESCE(d.DoDnia, s.DataZmiany) >= s.DataZmiany
    WHERE s.SySlow = 'XKP' AND s.LpNaliczenia = @0
        AND NOT EXISTS (SELECT 1 FROM XSODef n WHERE n.OkresO = d.OkresO AND n.NrDef = d.NrDef
            AND n.AdresPop = d.AdresPop + d.SySlowSegm + LEFT(d.KodElem + '       ', 7))
        AND NOT EXISTS (SELECT 1 FROM XSODef a WHERE a.OkresO = d.OkresO AND a.NrDef = d.NrDef
            AND d.AdresPop + d.SySlowSegm + LEFT(d.KodElem + '       ', 7) LIKE a.AdresPop + a.SySlowSegm + LEFT(a.KodElem + '       ', 7) + '%'
            AND a.KodElem <> COALESCE(CASE a.SySlowSegm WHEN 'XSZ' THEN s.Zaklad WHEN 'XSK' THEN s.Komorka WHEN 'XSS' THEN s.StanowPr WHEN 'XSW' THEN s.SysWynagr
                ELSE (SELECT TOP 1 so.Kod FROM KPKUPiCSlowSO so WHERE so.OkresO = @5 AND so.NrEwid = s.NrEwid AND so.TypUmowy = s.TypUmowy
                    AND so.NrUmowy = s.NrUmowy AND so.SySlow = a.SySlowSegm AND so.DataZmiany <= s.DataZmiany ORDER BY so.DataZmiany DESC) END, ''))
END
GO

-- Wydruk seryjny dokumentów do umów: rachunki umów cywilnoprawnych i dane umowy, które czytają znaczniki
-- dokumentu (CntrlKPDOKPRAC.KPZnaczniki_KPC; Dziedzinowa KPUCRachunki, KPKUPiCDaneUmowy); kolumny z poleceń klas.
CREATE TABLE KPUCRachunki (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    DataRachunku datetime NOT NULL,
    NrRachunku int NOT NULL,
    NrDokumZrodlo varchar(30) NULL,
    WskWyplaty bit NULL,
    SposobWyplaty char(1) NULL,
    KontoBank varchar(40) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPUCRachunki PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, DataRachunku, NrRachunku)
)
GO
CREATE TABLE KPKUPiCDaneUmowy (
    TypUmowy char(1) NOT NULL,
    NrEwid int NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    NrWlasnyUmowy varchar(30) NULL,
    DataZawarcia datetime NULL,
    CzyOdInnegoPracodawcy bit NULL,
    NazwaInnegoPracodawcy varchar(100) NULL,
    DataZawarciaUInnegoPracodaw datetime NULL,
    DataPrzekazOdInnegoPracodaw datetime NULL,
    PodstawaPrawnaPrzekaz varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKUPiCDaneUmowy PRIMARY KEY (TypUmowy, NrEwid, NrUmowy)
)
GO
-- Wzorzec płac umowy (raty): suma brutto umowy w znacznikach KPUCBRUTTO/UCBRUTTOS (KP_UC_RACH_SUMY, KPUCPlaceWzor).
CREATE TABLE KPUCPlaceWzor (
    NrEwid int NOT NULL,
    TypUmowy char(1) NOT NULL,
    NrUmowy varchar(20) NOT NULL,
    DataZmiany datetime NOT NULL,
    KodSkladn varchar(10) NOT NULL,
    KodKluczaWzor varchar(7) NULL,
    KodSklPodstawy varchar(10) NULL,
    KwotaBazowa decimal(12,2) NULL,
    ProcPodstawy decimal(6,2) NULL,
    Ilosc decimal(10,3) NULL,
    Wartosc decimal(12,2) NULL,
    NrTabeliProc smallint NULL,
    Metoda char(1) NULL,
    KodSklProgIlosc varchar(10) NULL,
    DataWazn datetime NULL,
    Kateg varchar(10) NULL,
    Waluta varchar(3) NULL,
    JMiary varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPUCPlaceWzor PRIMARY KEY (NrEwid, TypUmowy, NrUmowy, DataZmiany, KodSkladn)
)
GO

-- Dane instalacyjne: wydruki, które moduł otwiera oknem wydruku Wydruki.dll (FrmWyborUstawien, FrmWydruk), w wykazie
-- wydruków po polsku (tabele wydruków w 010_Wydruki/schema.sql); klucz uprawnienia to prawo funkcji, która je otwiera.
-- Rocznej karty absencji (KP-RK-RABS) nie ma: CntrlRocznaKartaPracy dopisuje ją sam.
INSERT INTO XWydrukiWykJez (SyJezyka, SymbolModulu, SymbolWydruku, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy, OperZaloz, DataCzasZaloz, Oper, DataCzas) VALUES
('PL', 'FENLANIX', 'KP-DOK-EKP', '1.0', 'Karta pracy', '', '', '', 'Karta pracy', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PCH', '1.0', 'Podstawy zasiłków chorobowych', '', '', '', 'Podstawy zasiłków chorobowych', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDF', '1.0', 'Kartoteka podatkowa', '', '', '', 'Kartoteka podatkowa', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDR', '1.0', 'Kartoteka podatkowa - ryczałt', '', '', '', 'Kartoteka podatkowa - ryczałt', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-STL', '1.0', 'Wykaz składników stałych', '', '', '', 'Wykaz składników stałych', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-ZAS', '1.0', 'Okresy zasiłkowe', '', '', '', 'Okresy zasiłkowe', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-FK-001', '1.0', 'Obiekty dekretacji z list płac', '', '', '', 'Obiekty dekretacji z list płac', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-FK-003', '1.0', 'Rozdzielnik kosztów do listy płac - umowy o pracę', '', '', '', 'Rozdzielnik kosztów do listy płac - umowy o pracę', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-FK-004', '1.0', 'Rozdzielnik kosztów do listy płac - umowy cywilnoprawne', '', '', '', 'Rozdzielnik kosztów do listy płac - umowy cywilnoprawne', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-FK-005', '1.0', 'Rozdzielnik kosztów za miesiąc - umowy o pracę', '', '', '', 'Rozdzielnik kosztów za miesiąc - umowy o pracę', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-FK-006', '1.0', 'Rozdzielnik kosztów za miesiąc - umowy cywilnoprawne', '', '', '', 'Rozdzielnik kosztów za miesiąc - umowy cywilnoprawne', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-FK-007', '1.0', 'Rozdzielnik kosztów za miesiąc - wybrane listy płac', '', '', '', 'Rozdzielnik kosztów za miesiąc - wybrane listy płac', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-FRON-ZATRM', '1.0', 'Wyliczenie stanu zatrudnienia do składki na FRON', '', '', '', 'Wyliczenie stanu zatrudnienia do składki na FRON', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-LP-C', '1.0', 'Lista płac - umowy cywilnoprawne', '', '', '', 'Lista płac - umowy cywilnoprawne', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-LP-P', '1.0', 'Lista płac - umowy o pracę', '', '', '', 'Lista płac - umowy o pracę', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-LP-PB2', '1.0', 'Przelewy z listy płac', '', '', '', 'Przelewy z listy płac', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-LP-PPK', '1.0', 'Kontrola podstawy składek PPK', '', '', '', 'Kontrola podstawy składek PPK', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-LP-SKL', '1.0', 'Wybrane składniki listy płac', '', '', '', 'Wybrane składniki listy płac', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-ABS', '1.0', 'Zestawienie absencji za okres', '', '', '', 'Zestawienie absencji za okres', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-ABSLIM', '1.0', 'Zestawienie stanu absencji z limitem za rok kalendarzowy', '', '', '', 'Zestawienie stanu absencji z limitem za rok kalendarzowy', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-ABSW', '1.0', 'Obliczanie urlopów', '', '', '', 'Obliczanie urlopów', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-CZB', '1.0', 'Wydruk bilansu czasu pracy w godzinach', '', '', '', 'Wydruk bilansu czasu pracy w godzinach', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-CZBGN', '1.0', 'Bilans godzin nadliczbowych za wolne', '', '', '', 'Bilans godzin nadliczbowych za wolne', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-PUR', '1.0', 'Plan urlopów w okresie', '', '', '', 'Plan urlopów w okresie', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', '1.0', 'Raporty dotyczące danych osobowych', '', '', '', 'Raporty dotyczące danych osobowych', 1, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', '1.0', 'Raporty dotyczące zatrudnienia', '', '', '', 'Raporty dotyczące zatrudnienia', 1, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', '1.0', 'Raporty dotyczące stażu pracy', '', '', '', 'Raporty dotyczące stażu pracy', 1, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-XSO', '1.0', 'Przydział do struktury organizacyjnej', '', '', '', 'Przydział do struktury organizacyjnej', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RP-R4', '1.0', 'Raporty płacowe', '', '', '', 'Raporty płacowe', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RP-XST', '1.0', 'Stanowiska kosztów', '', '', '', 'Stanowiska kosztów', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-ST-ZATRD', '1.0', 'Statystyka zatrudnienia - dzienna', '', '', '', 'Statystyka zatrudnienia - dzienna', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-ST-ZATRM', '1.0', 'Ruch zatrudnienia w miesiącu', '', '', '', 'Ruch zatrudnienia w miesiącu', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-ST-ZATRPZ', '1.0', 'Przyjęcia i zwolnienia w miesiącu', '', '', '', 'Przyjęcia i zwolnienia w miesiącu', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-ST-ZATRRW', '1.0', 'Wewnętrzny raport ruchu zatrudnienia za miesiąc', '', '', '', 'Wewnętrzny raport ruchu zatrudnienia za miesiąc', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-ST-ZATRSI', '1.0', 'Statystyka miesięczna - imienna', '', '', '', 'Statystyka miesięczna - imienna', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-ST-ZATRSM', '1.0', 'Statystyka zatrudnienia - miesięczna', '', '', '', 'Statystyka zatrudnienia - miesięczna', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-ST-ZATRSP', '1.0', 'Statystyka zatrudnienia - punktowa', '', '', '', 'Statystyka zatrudnienia - punktowa', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-US-PIT-02', '1.0', 'PIT-11, PIT-40 - wydruk formularzy', '', '', '', 'PIT-11, PIT-40 - wydruk formularzy', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-US-PIT-03', '1.0', 'PIT-4R, PIT-8AR - wydruk formularzy', '', '', '', 'PIT-4R, PIT-8AR - wydruk formularzy', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-ZUS-DRA-01', '1.0', 'ZUS - zestawienie składek do DRA', '', '', '', 'ZUS - zestawienie składek do DRA', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-ZUS-DRA-02', '1.0', 'ZUS - zestawienie absencji i zasiłków do DRA', '', '', '', 'ZUS - zestawienie absencji i zasiłków do DRA', 0, 0, '', 'HR-PULPITM-WYDRUKI-POKAZ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
-- Teksty modułu FENLANIX w warunkach raportów o zatrudnionych (WarunkiWydruku), w kartotece podatkowej i w wykazie składników
-- stałych (CntrlKPPla).
INSERT INTO XJezykiTeksty (SyJezyka, SymbolModulu, LpTekstu, DlugoscTekstu, Tekst250, GrupaTekstu, DataCzasZaloz, OperZaloz, Oper, DataCzas) VALUES
('PL', 'FENLANIX', 180, 50, 'Rok podatkowy', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 191, 50, 'Zakład', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 200, 50, 'Nr ewidencyjny', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 331, 50, 'Rejestr list płac', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 335, 50, 'stopa podatku', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 352, 50, 'Na dzień', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 505, 50, 'Składnik', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 509, 50, 'Wartość od', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 511, 50, 'Kategoria', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 512, 50, 'Data ustalenia wartości', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 599, 50, 'Numer raportu', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 600, 50, 'Status osób', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 601, 50, 'Stan zatrudnienia na dzień', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 602, 50, 'Rodzaj zatrudnienia', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 603, 50, 'System płacy', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 604, 50, 'Grupa umów', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 605, 50, 'Termin umowy', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 606, 50, 'Model struktury org.', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 607, 50, 'Gałąź modelu struktury org.', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 608, 50, 'Rodzaj etatu', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 609, 50, 'Rodzaj stanowiska', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 610, 50, 'Komórka org.', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 611, 50, 'Wiek wyliczany na dzień', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 1100, 50, 'Urząd skarbowy', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01')
GO
INSERT INTO XWydrukiJezykiTeksty (SyJezyka, SymbolModulu, SymbolWydruku, LpTekstu, Oper, DataCzas) VALUES
('PL', 'FENLANIX', 'KP-DOK-PDF', 180, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDF', 200, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDF', 331, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDF', 335, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDF', 352, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDF', 1100, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDR', 180, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDR', 200, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDR', 331, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-PDR', 1100, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-STL', 191, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-STL', 505, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-STL', 509, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-STL', 511, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-STL', 512, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-DOK-STL', 604, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 599, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 600, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 601, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 602, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 603, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 604, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 605, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 606, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 607, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 608, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 609, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 610, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R1', 611, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 599, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 600, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 601, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 602, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 603, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 604, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 605, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 606, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 607, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 608, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 609, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 610, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R2', 611, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 599, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 600, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 601, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 602, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 603, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 604, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 605, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 606, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 607, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 608, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 609, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 610, 'INFRA', '2024-01-01'),
('PL', 'FENLANIX', 'KP-RK-R3', 611, 'INFRA', '2024-01-01')
GO
-- Parametr kadrowy GFMetodaNT: metoda liczenia normy tygodniowej (ParametryKP.GFMetodaNT; wydruki bilansu czasu pracy
-- i godzin nadliczbowych, wymiar okresu rozliczeniowego w harmonogramach), 1 - wg normy 40 godzin na tydzień.
INSERT INTO KPParGlob (OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, DodOpisParam, TabelaListaWartosci, Status, Aktywna, Oper, DataCzas) VALUES
(0, 'GFMetodaNT', 'W', 'Metoda liczenia normy tygodniowej', 'GFOBL', 'Parametry obliczeń', '1', '', '1|wg normy 40 godzin na tydzień|2|z uwzględnieniem świąt|3|funkcja matematyczna', '', 1, 'INFRA', '2024-01-01')
GO
-- Parametry GF generowania i obliczania listy płac (CntrlListaPlac): ProgPS 'T' - raty i odsetki pożyczek z programu
-- pożyczek na liście, z bazy ProgPS_ConnStr (puste: baza kadr i płac); GFSDNI_EKU - składnik ekwiwalentu za urlop
-- (puste: bez ekwiwalentu); GFSULGA - składnik ulgi podatkowej z limitem rocznym (puste: bez limitu).
INSERT INTO KPParGlob (OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, DodOpisParam, TabelaListaWartosci, Status, Aktywna, Oper, DataCzas) VALUES
(0, 'ProgPS', 'W', 'Pożyczki z programu pożyczek na liście płac', 'GFOBL', 'Parametry obliczeń', 'N', '', 'T|Tak|N|Nie', '', 1, 'INFRA', '2024-01-01'),
(0, 'ProgPS_ConnStr', 'C', 'Połączenie z bazą programu pożyczek', 'GFOBL', 'Parametry obliczeń', '', '', '', '', 1, 'INFRA', '2024-01-01'),
(0, 'GFSDNI_EKU', 'S', 'Składnik ekwiwalentu za urlop', 'GFOBL', 'Parametry obliczeń', '', '', 'XSlSkPl', '', 1, 'INFRA', '2024-01-01'),
(0, 'GFSULGA', 'S', 'Składnik ulgi podatkowej z limitem rocznym', 'GFOBL', 'Parametry obliczeń', '', '', 'XSlSkPl', '', 1, 'INFRA', '2024-01-01')
GO
-- Parametry GF pasków listy płac (SumaSkladnikowDoPaska): GFCzyNetto1 'TAK' - wiersz Netto1 (brutto minus potrącenia
-- o kolejności 0), GFCzyNetto2 'TAK' - wiersz Netto2 (brutto minus wszystkie potrącenia); 'NIE': bez tych wierszy.
INSERT INTO KPParGlob (OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, DodOpisParam, TabelaListaWartosci, Status, Aktywna, Oper, DataCzas) VALUES
(0, 'GFCzyNetto1', 'W', 'Wiersz Netto1 w podsumowaniu paska', 'GFOBL', 'Parametry obliczeń', 'NIE', '', 'TAK|Tak|NIE|Nie', '', 1, 'INFRA', '2024-01-01'),
(0, 'GFCzyNetto2', 'W', 'Wiersz Netto2 w podsumowaniu paska', 'GFOBL', 'Parametry obliczeń', 'NIE', '', 'TAK|Tak|NIE|Nie', '', 1, 'INFRA', '2024-01-01')
GO

-- Parametry połączenia z programami FK, bankowym i ZUS oraz klucz składek ulgi (jak GFMetodaNT; CtrlKPParGlob je
-- zmienia): GFCzyFKSQL 'N' - bez modułu FK (konta FK i schematy dekretacji tylko przy 'T'); ProgFK '0' - dekretacja
-- w module FK programu (1/3 pliki tekstowe do Dir_FK_TXT, 2 Navision, 4 SAP, 99 MojaDobraFirma.pl); GFSlowRK -
-- słownik rodzaju kosztów w kontach (puste: brak); Dir_FK_TXT, Dir_HB_TXT, DIR_PP - foldery plików dla FK, przelewów
-- i formularzy ZUS (puste: nieustawione); NaSkrZUSPP - nazwa skrócona płatnika w formularzach ZUS; GFKZUSODPP -
-- klucz składek ZUS odliczanych od podstawy przy limicie ulgi GFSULGA (puste: brak).
INSERT INTO KPParGlob (OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, DodOpisParam, TabelaListaWartosci, Status, Aktywna, Oper, DataCzas) VALUES
(0, 'GFCzyFKSQL', 'W', 'Księgowanie listy płac w module FK (SQL)', 'CF2FK', 'Połączenie z programem FK', 'N', '', 'T|Tak|N|Nie', '', 1, 'INFRA', '2024-01-01'),
(0, 'ProgFK', 'W', 'Program FK dekretacji listy płac', 'CF2FK', 'Połączenie z programem FK', '0', '', '0|moduł FK|1|pliki TXT (CP852)|2|Navision|3|pliki TXT (Mazowia)|4|SAP|99|MojaDobraFirma.pl', '', 1, 'INFRA', '2024-01-01'),
(0, 'GFSlowRK', 'S', 'Słownik rodzaju kosztów w kontach kosztów', 'CF2FK', 'Połączenie z programem FK', '', '', 'XNagObEw', '', 1, 'INFRA', '2024-01-01'),
(0, 'Dir_FK_TXT', 'P', 'Folder plików eksportu do programu FK', 'CF2FK', 'Połączenie z programem FK', '', '', '', '', 1, 'INFRA', '2024-01-01'),
(0, 'Dir_HB_TXT', 'P', 'Folder plików przelewów (home banking)', 'CF2HB', 'Połączenie z programem bankowym', '', '', '', '', 1, 'INFRA', '2024-01-01'),
(0, 'DIR_PP', 'P', 'Folder zapisu formularzy ZUS (KEDU)', 'CF2ZUS', 'Połączenie z programem ZUS', '', '', '', '', 1, 'INFRA', '2024-01-01'),
(0, 'NaSkrZUSPP', 'C', 'Nazwa skrócona płatnika w formularzach ZUS', 'CF2ZUS', 'Połączenie z programem ZUS', '', '', '', '', 1, 'INFRA', '2024-01-01'),
(0, 'GFKZUSODPP', 'S', 'Klucz składek ZUS odliczanych od podstawy podatku', 'GFOBL', 'Parametry obliczeń', '', '', 'KPSlKlZal', '', 1, 'INFRA', '2024-01-01')
GO
