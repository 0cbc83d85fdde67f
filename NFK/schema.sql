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
