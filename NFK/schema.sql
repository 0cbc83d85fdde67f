-- Tabele modułu księgowego (NFK.dll), napisane z SQL w kodzie (FKParGlob, XSlOdsetek, CntrlListaKontrahentow,
-- XTPKOpis, XSlAnal, FKZrodloDanych, FKRejestry, MDTDecyzjeWITD.KsiegowanieDecyzji), i funkcja FKRdekretyOkres.

-- Parametry globalne księgowości (05AktTPK, 02DlSynt, 10ZnakR, 100Odsetki, ...), po okresie obrachunkowym.
CREATE TABLE FKParGlob (
    OkresO int NOT NULL,
    SyParam varchar(20) NOT NULL,
    TekstParam varchar(255) NULL,
    CONSTRAINT PK_FKParGlob PRIMARY KEY (OkresO, SyParam)
)
GO

-- Plan kont okresu. Kolejność kolumn jak w INSERT INTO XTPKOpis SELECT ... (Mandaty, KsiegowanieDecyzji).
-- StatusDopisaniaInt: <= 0 konta planu (-1: konto ze słownikiem analityk), 2 - konta analityczne dopisane.
CREATE TABLE XTPKOpis (
    OkresO smallint NOT NULL,
    Poziom smallint NOT NULL,
    SySlow varchar(3) NULL,
    Konto varchar(60) NOT NULL,
    NzKonta varchar(60) NULL,
    NzPelnaKonta varchar(120) NULL,
    KontoParent varchar(60) NULL,
    Analityka varchar(20) NULL,
    StatusDopisaniaInt smallint NULL,
    Ksiegowalny bit NULL,
    TpKonta varchar(1) NULL,
    RdKonta varchar(2) NULL,
    StronaSalda varchar(2) NULL,
    Typsalda char(1) NULL,
    JakieSaldo char(1) NULL,
    Walutowe bit NULL,
    KartotekaRozr char(1) NULL,
    Rozrachunkowe bit NULL,
    RodzRozrach char(1) NULL,
    Blokada bit NULL,
    Komentarz512 varchar(512) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Nieczynne varchar(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XTPKOpis PRIMARY KEY (OkresO, Konto)
)
GO

-- Konta z dodatkowym układem (kolumna DU wykazu planu kont).
CREATE TABLE FKKontaDU (
    OkresO smallint NOT NULL,
    Konto varchar(60) NOT NULL,
    CONSTRAINT PK_FKKontaDU PRIMARY KEY (OkresO, Konto)
)
GO

-- Słowniki analityczne (kategorie I i R w XNagObEw) i tłumaczenia nazw ich analityk.
CREATE TABLE XSlAnal (
    OkresO smallint NOT NULL,
    SySlow varchar(3) NOT NULL,
    SyAnal varchar(20) NOT NULL,
    NazwaSkr varchar(60) NULL,
    NzPelna varchar(255) NULL,
    Poziom smallint NULL,
    Konto varchar(60) NULL,
    StatusDopisania char(1) NULL,
    Komentarz512 varchar(512) NULL,
    Blokada bit NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlAnal PRIMARY KEY (OkresO, SySlow, SyAnal)
)
GO

CREATE TABLE XSlAnalJez (
    OkresO smallint NOT NULL,
    SySlow varchar(3) NOT NULL,
    SyAnal varchar(20) NOT NULL,
    SyJezyka varchar(3) NOT NULL,
    NazwaSkrJez varchar(60) NULL,
    CONSTRAINT PK_XSlAnalJez PRIMARY KEY (OkresO, SySlow, SyAnal, SyJezyka)
)
GO

-- Źródła danych dowodów (FKDowNag.SyDanych: CZYNSZ, NKA, MDT, ...) w okresie.
CREATE TABLE FKZrodloDanych (
    OkresO smallint NOT NULL,
    SyDanych varchar(10) NOT NULL,
    NzDanych varchar(60) NULL,
    OpisDanych varchar(255) NULL,
    Blokada bit NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKZrodloDanych PRIMARY KEY (OkresO, SyDanych)
)
GO

-- Rejestry dowodów księgowych (kasy, PP - listy płac, RD, ...) w okresie.
CREATE TABLE FKRejestry (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    NzRejestru varchar(60) NULL,
    RdRejestru varchar(3) NULL,
    SySlow varchar(10) NULL,
    Konto varchar(60) NULL,
    SyWaluty varchar(3) NULL,
    JakNumeracja char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKRejestry PRIMARY KEY (OkresO, SyRejestru)
)
GO

-- Symbole dokumentów rejestrów.
CREATE TABLE FKRejestryDokumenty (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    SyDokumentu varchar(10) NOT NULL,
    CONSTRAINT PK_FKRejestryDokumenty PRIMARY KEY (OkresO, SyRejestru, SyDokumentu)
)
GO

-- Obiekty ewidencyjne (słowniki analityk) dowodów rejestru.
CREATE TABLE FKRejestryObEw (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    SySlow varchar(10) NOT NULL,
    CONSTRAINT PK_FKRejestryObEw PRIMARY KEY (OkresO, SyRejestru, SySlow)
)
GO

-- Miesiące sprawozdawcze okresu, Status 'O' otwarty / 'Z' zamknięty.
CREATE TABLE FKOkresySprawozdawcze (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    Status char(1) NULL,
    CONSTRAINT PK_FKOkresySprawozdawcze PRIMARY KEY (OkresO, Rok, Mies)
)
GO

-- Stos numeracji dowodów rejestru w miesiącu; Wzorzec z polami {MM} {RRRR} {REJ} {NR}.
CREATE TABLE FKStosNumDok (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    Numer int NULL,
    Wzorzec varchar(40) NULL,
    CONSTRAINT PK_FKStosNumDok PRIMARY KEY (OkresO, SyRejestru, Rok, Mies)
)
GO

-- Schematy dekretacji i ich pozycje (konta Wn/Ma, [SYSLOW] = analityka słownika).
CREATE TABLE FKSchematyWykaz (
    OkresO smallint NOT NULL,
    SySchematu varchar(30) NOT NULL,
    NzSchematu varchar(80) NULL,
    RdRejestru varchar(3) NULL,
    SyRozrachTran varchar(3) NULL,
    CzyAktywny bit NULL,
    SyTresci varchar(10) NULL,
    NzSkrSchematu varchar(40) NULL,
    OpisSchematu varchar(255) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKSchematyWykaz PRIMARY KEY (OkresO, SySchematu)
)
GO

CREATE TABLE FKSchematyPozycje (
    OkresO smallint NOT NULL,
    SySchematu varchar(30) NOT NULL,
    LpPozycji int NOT NULL,
    KontoWN varchar(40) NULL,
    KontoMA varchar(40) NULL,
    Tresc varchar(100) NULL,
    CONSTRAINT PK_FKSchematyPozycje PRIMARY KEY (OkresO, SySchematu, LpPozycji)
)
GO

-- Definicje dekretów pozycji schematu: obrazy kont (CtrlCZDoplaty.KsiegujDotacje).
CREATE TABLE FKSchematyDef (
    OkresO smallint NOT NULL,
    SySchematu varchar(30) NOT NULL,
    LpPozycji int NOT NULL,
    LpDekretu int NOT NULL,
    KontoObrazWN varchar(60) NULL,
    KontoObrazMA varchar(60) NULL,
    CONSTRAINT PK_FKSchematyDef PRIMARY KEY (OkresO, SySchematu, LpPozycji, LpDekretu)
)
GO

-- Dowody księgowe i ich dekrety.
CREATE TABLE FKDowNag (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    DowodNr varchar(20) NOT NULL,
    Rok smallint NULL,
    Mies smallint NULL,
    SyDanych varchar(10) NULL,
    SyDokumentu varchar(10) NULL,
    DowodStatus varchar(3) NULL,
    DowodDtSporzadzenia datetime NULL,
    DowodDtOperacji datetime NULL,
    DowodTresc varchar(255) NULL,
    DowodOpis varchar(255) NULL,
    DowodObWN decimal(15,2) NULL,
    DowodObMA decimal(15,2) NULL,
    OperRejestrujacy varchar(20) NULL,
    DowodDtrejestracji datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    DowodLpDzKolWpr int NULL,
    TrybEdycji bit NULL DEFAULT 0,
    CONSTRAINT PK_FKDowNag PRIMARY KEY (OkresO, SyRejestru, DowodNr)
)
GO

CREATE TABLE FKDekrety (
    OkresO smallint NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    DowodNr varchar(20) NOT NULL,
    Rok smallint NULL,
    Mies smallint NULL,
    FKDekretKlucz varchar(40) NOT NULL,
    LpDekretu int NULL,
    DekretTresc varchar(255) NULL,
    KontoWN varchar(40) NULL,
    KontoMA varchar(40) NULL,
    DekretKwotaWN decimal(15,2) NULL,
    DekretKwotaMA decimal(15,2) NULL,
    NrPary varchar(60) NULL,
    NrDokumentu varchar(60) NULL,
    DataOperacji datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    NrPozycjiKs int NOT NULL,
    NrDekretu int NOT NULL,
    DekretDokNr varchar(30) NULL,
    DekretDokDtWys datetime NULL,
    CONSTRAINT PK_FKDekrety PRIMARY KEY (OkresO, FKDekretKlucz)
)
GO

-- Obroty bieżące kont planu kont w miesiącu.
CREATE TABLE XTPKObroty (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    Konto varchar(40) NOT NULL,
    ObrotyWN decimal(15,2) NULL,
    ObrotyMA decimal(15,2) NULL,
    CONSTRAINT PK_XTPKObroty PRIMARY KEY (OkresO, Rok, Mies, Konto)
)
GO

-- Treści dekretów do wyboru (grupa 'B' operacje bankowe i kasowe).
CREATE TABLE FKTresciDekrety (
    GrupaTresci char(1) NOT NULL,
    SyTresci varchar(10) NOT NULL,
    Tresc varchar(100) NULL,
    CzyDomyslna bit NULL,
    CzyAktywna bit NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKTresciDekrety PRIMARY KEY (GrupaTresci, SyTresci)
)
GO

-- Rodzaje transakcji rozrachunkowych okresu.
CREATE TABLE FKRozrachTran (
    OkresO smallint NOT NULL,
    SyRozrachTran varchar(3) NOT NULL,
    NzRozrachTran varchar(60) NULL,
    Opis varchar(255) NULL,
    RozrachTran char(1) NULL,
    CzyZaplata bit NULL,
    Strona int NULL,
    CzyAktywna bit NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKRozrachTran PRIMARY KEY (OkresO, SyRozrachTran)
)
GO

-- Rozrachunki kontrahentów: kwota dokumentu i zapłacono.
CREATE TABLE FKRozrachunki (
    OkresO smallint NOT NULL,
    SySlow varchar(10) NOT NULL,
    SyKth varchar(20) NOT NULL,
    SyRozrachTran varchar(3) NULL,
    NrDokumentu varchar(60) NOT NULL,
    DataDokumentu datetime NULL,
    SyWaluty varchar(3) NULL,
    Kwota decimal(15,2) NULL,
    Zaplacono decimal(15,2) NULL,
    CONSTRAINT PK_FKRozrachunki PRIMARY KEY (OkresO, SySlow, SyKth, NrDokumentu)
)
GO

-- Klucze dostępu operatorów do dowodów rejestrów.
CREATE TABLE FKZarzadzanieDowOperKlucze (
    OkresO smallint NOT NULL,
    Oper varchar(20) NOT NULL,
    SyRejestru varchar(10) NOT NULL,
    SyKlucza varchar(20) NOT NULL,
    CONSTRAINT PK_FKZarzadzanieDowOperKlucze PRIMARY KEY (OkresO, Oper, SyRejestru, SyKlucza)
)
GO

CREATE TABLE FKZnacznikiWykaz (
    OkresO smallint NOT NULL,
    ZnacznikiGrupa varchar(10) NOT NULL,
    ZnacznikiSymb varchar(20) NOT NULL,
    ZnacznikiSymbNz varchar(255) NULL,
    CONSTRAINT PK_FKZnacznikiWykaz PRIMARY KEY (OkresO, ZnacznikiGrupa, ZnacznikiSymb)
)
GO

-- Interfejs dokumentów obcych systemów (MAGIC): nagłówki i pozycje czekające na dekretację.
CREATE TABLE XIDokNagDoD (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    SyDokumentu varchar(20) NOT NULL,
    SyRejestru varchar(6) NOT NULL,
    DokNr varchar(30) NOT NULL,
    DowodNr varchar(30) NOT NULL,
    DokDtWys datetime NULL,
    Tresc varchar(250) NULL,
    SySlow varchar(6) NOT NULL,
    Analityka varchar(30) NOT NULL,
    OperWczytuje varchar(20) NULL,
    DataCzasWczytania datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XIDokNagDoD PRIMARY KEY (OkresO, Rok, Mies, SyDokumentu, SyRejestru, DokNr, DowodNr, SySlow, Analityka)
)
GO

CREATE TABLE XIPozDoD (
    Rok smallint NOT NULL,
    NrDokumentu varchar(30) NOT NULL,
    LpPozDok int NOT NULL,
    CzyZaksFK bit NOT NULL,
    Kwota1 decimal(18, 2) NULL,
    Tresc1 varchar(250) NULL,
    KontoWN varchar(60) NULL,
    KontoMA varchar(60) NULL,
    -- The rest of the line as GarmeTor's XIPozDoD reads and writes it (the payroll transfer's lines per person).
    RodzajDokumentow char(1) NULL,
    NrSystemu char(1) NULL,
    Info1 varchar(30) NULL,
    Info2 varchar(30) NULL,
    Info3 varchar(30) NULL,
    Indeks varchar(30) NULL,
    Kwota2 decimal(18, 2) NULL,
    Kwota3 decimal(18, 2) NULL,
    Kwota4 decimal(18, 2) NULL,
    Kwota5 decimal(18, 2) NULL,
    Kwota6 decimal(18, 2) NULL,
    Kwota7 decimal(18, 2) NULL,
    Kwota8 decimal(18, 2) NULL,
    Kwota9 decimal(18, 2) NULL,
    Kwota10 decimal(18, 2) NULL,
    Kwota11 decimal(18, 2) NULL,
    NrPartii varchar(30) NULL,
    NrPary varchar(60) NULL,
    Tresc2 varchar(250) NULL,
    SyRejestru varchar(10) NULL,
    ProcVat decimal(5, 2) NULL,
    PozVat varchar(10) NULL,
    DataDostawy datetime NULL,
    DataKursu datetime NULL,
    Kurs decimal(18, 6) NULL,
    KwotaPozNettoWal decimal(18, 2) NULL,
    DataObVATNalezny datetime NULL,
    DataObVATNaliczony datetime NULL,
    SyFunKwVAT varchar(10) NULL,
    KluczGlowny varchar(30) NULL,
    Analityka varchar(30) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

-- Settlements of postings (FKRDekrety): one row per side of a posting with its settlement balance, due date and pair.
CREATE TABLE FKRDekrety (
    OkresO smallint NOT NULL,
    Rok int NOT NULL,
    Mies int NOT NULL,
    DowodNr varchar(30) NOT NULL,
    NrPozycjiKs int NOT NULL,
    NrDekretu int NOT NULL,
    ZStrony char(2) NOT NULL,
    NrPozycjiRozr int NOT NULL,
    RodzOperRozr varchar(10) NULL,
    StatusR char(1) NULL,
    SaldoRozlWN decimal(18,2) NULL,
    SaldoRozlMA decimal(18,2) NULL,
    SaldoRozlWalWN decimal(18,2) NULL,
    SaldoRozlWalMA decimal(18,2) NULL,
    StatusWalR char(1) NULL,
    SyWalRozl varchar(3) NULL,
    KursRozl decimal(18,6) NULL,
    KursJednPrzelRozl int NULL,
    DataKursuRozl datetime NULL,
    TKursuOkresO smallint NULL,
    TKursuBank varchar(10) NULL,
    TKursuNz varchar(30) NULL,
    SyRozrachTran varchar(10) NULL,
    NrPary varchar(30) NULL,
    NrParyArchiwum int NULL,
    RozlZatwierdzone bit NULL,
    DekretTermZapl datetime NULL,
    DekretIloscDniZapl int NULL,
    DekretDtZaplaty datetime NULL,
    RKursowa varchar(10) NULL,
    WskNotyOds bit NULL,
    NrNoty varchar(30) NULL,
    WskPrzelewu bit NULL,
    NrPrzelewu varchar(30) NULL,
    Archiwum bit NULL,
    OstatnieKonto varchar(40) NULL,
    ArchiwumDataOd datetime NULL,
    OstatniOkresO smallint NULL,
    KontoDataDo datetime NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKRDekrety PRIMARY KEY (OkresO, Rok, Mies, DowodNr, NrPozycjiKs, NrDekretu, ZStrony, NrPozycjiRozr)
)
GO

-- Rozrachunki dekretów widziane w okresie @OkresO (należności i zapłaty kontrahenta, CntrlListaKontrahentow): klucze
-- wierszy FKRDekrety okresu i okresów wcześniejszych z kontem, na którym rozrachunek jest ostatnio (OstatnieKonto);
-- wywołujący zawęża je dalej (KontoDataDo, Archiwum, saldo). Pozostałe parametry (domyślnie NULL: wszystkie) zawężają
-- do części klucza dekretu albo do konta.
CREATE FUNCTION dbo.FKRdekretyOkres (@OkresO smallint, @Rok int = NULL, @Mies int = NULL, @DowodNr varchar(30) = NULL,
    @NrPozycjiKs int = NULL, @NrDekretu int = NULL, @ZStrony char(2) = NULL, @NrPozycjiRozr int = NULL, @Konto varchar(40) = NULL)
RETURNS TABLE
AS
RETURN (SELECT r.OkresO, r.Rok, r.Mies, r.DowodNr, r.NrPozycjiKs, r.NrDekretu, r.ZStrony, r.NrPozycjiRozr, r.OstatnieKonto
    FROM FKRDekrety r
    INNER JOIN XOkresy o ON o.OkresO = r.OkresO
    WHERE o.DataOd <= (SELECT w.DataOd FROM XOkresy w WHERE w.OkresO = @OkresO)
        AND (@Rok IS NULL OR r.Rok = @Rok) AND (@Mies IS NULL OR r.Mies = @Mies) AND (@DowodNr IS NULL OR r.DowodNr = @DowodNr)
        AND (@NrPozycjiKs IS NULL OR r.NrPozycjiKs = @NrPozycjiKs) AND (@NrDekretu IS NULL OR r.NrDekretu = @NrDekretu)
        AND (@ZStrony IS NULL OR r.ZStrony = @ZStrony) AND (@NrPozycjiRozr IS NULL OR r.NrPozycjiRozr = @NrPozycjiRozr)
        AND (@Konto IS NULL OR r.OstatnieKonto = @Konto))
GO
