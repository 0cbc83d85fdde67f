-- Tabele modułu księgowego (NFK.dll), napisane z SQL w kodzie (FKParGlob, XSlOdsetek, CntrlListaKontrahentow,
-- XTPKOpis, XSlAnal, FKZrodloDanych, FKRejestry, MDTDecyzjeWITD.KsiegowanieDecyzji).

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
    SyRejestru varchar(6) NOT NULL,
    NzRejestru varchar(60) NULL,
    RdRejestru varchar(2) NULL,
    Konto varchar(60) NULL,
    SyWaluty varchar(3) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKRejestry PRIMARY KEY (OkresO, SyRejestru)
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
    KontoMA varchar(60) NULL
)
GO

-- Dowody księgowe (nagłówki) i ich dekrety.
CREATE TABLE FKDowNag (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    DowodNr varchar(30) NOT NULL,
    SyDanych varchar(10) NULL,
    SyDokumentu varchar(20) NULL,
    SyRejestru varchar(6) NULL,
    DowodTresc varchar(250) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKDowNag PRIMARY KEY (OkresO, Rok, Mies, DowodNr)
)
GO

CREATE TABLE FKDekrety (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    DowodNr varchar(30) NOT NULL,
    NrPozycjiKs int NOT NULL,
    NrDekretu int NOT NULL,
    KontoWN varchar(60) NULL,
    KontoMA varchar(60) NULL,
    DekretKwotaWN decimal(18, 2) NULL,
    DekretKwotaMA decimal(18, 2) NULL,
    DekretTresc varchar(250) NULL,
    DekretDokNr varchar(30) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKDekrety PRIMARY KEY (OkresO, Rok, Mies, DowodNr, NrPozycjiKs, NrDekretu)
)
GO
