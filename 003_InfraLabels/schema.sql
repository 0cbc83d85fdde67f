-- Tabele funkcji etykiet CAS (Infra.Labels.dll) i zapisanych wyborów kont, dokumentów i obiektów ewidencji,
-- których używają (części NFK.dll napisane w 003_InfraLabels/src/NFK), w postaci SQL Servera, którą czyta też
-- SQLite. Kolumny z poleceń klas FKEtykiety* i CntrlZarzadzanieRaportami (Int16 -> smallint, AnsiString ->
-- varchar, StringFixedLength -> char(1)).

-- Funkcje etykiet okresu; TypFunkcji: O obroty i salda, R rozrachunki, V rejestry VAT, P pisma, W własne (wyrażenie).
CREATE TABLE FKEtykietyFunkcjeWyk (
    OkresO smallint NOT NULL,
    GrupaEtykiet varchar(20) NOT NULL,
    KodFunkcjiEtykiet varchar(20) NOT NULL,
    NzFunkcjiEtykiet varchar(100) NULL,
    TypFunkcji char(1) NULL,
    Precyzja smallint NULL,
    WyborKontSymbDef varchar(20) NULL,
    WyborKontOperator varchar(20) NULL,
    WyborDokSymbDef varchar(20) NULL,
    WyborDokOperator varchar(20) NULL,
    WyborObEwSymbDef varchar(20) NULL,
    WyborObEwOperator varchar(20) NULL,
    FunkcjaObrotySalda varchar(20) NULL,
    WzrRozrRodz varchar(10) NULL,
    NrFunkcjiRozrach smallint NULL,
    WzrVatRodz varchar(10) NULL,
    NrFunkcjiVat smallint NULL,
    WzrPismRodz varchar(10) NULL,
    NrFunkcjiPism smallint NULL,
    Wyrazenie varchar(1000) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKEtykietyFunkcjeWyk PRIMARY KEY (OkresO, GrupaEtykiet, KodFunkcjiEtykiet)
)
GO

-- Etykiety (wyrażenia z funkcji etykiet) w grupach.
CREATE TABLE FKEtykietyWyk (
    GrupaEtykiet varchar(20) NOT NULL,
    KodEtykiety varchar(20) NOT NULL,
    NzEtykiety varchar(100) NULL,
    OpisEtykiety varchar(255) NULL,
    Wyrazenie varchar(1000) NULL,
    Precyzja smallint NULL,
    FormatWartosci varchar(30) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKEtykietyWyk PRIMARY KEY (GrupaEtykiet, KodEtykiety)
)
GO

-- Parametry funkcji etykiet z wartościami domyślnymi, i wartości parametrów w etykietach.
CREATE TABLE FKEtykietyParamWyk (
    TypFunkcji char(1) NOT NULL,
    SymbParam varchar(20) NOT NULL,
    NzParam varchar(100) NULL,
    CzyWpisInstalacyjny bit NULL,
    WDomWartParam varchar(100) NULL,
    WDomTypParam char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKEtykietyParamWyk PRIMARY KEY (TypFunkcji, SymbParam)
)
GO

CREATE TABLE FKEtykietyParamDef (
    GrupaEtykiet varchar(20) NOT NULL,
    KodEtykiety varchar(20) NOT NULL,
    TypFunkcji char(1) NOT NULL,
    SymbParam varchar(20) NOT NULL,
    WartParam varchar(100) NULL,
    TypParam char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKEtykietyParamDef PRIMARY KEY (GrupaEtykiet, KodEtykiety, TypFunkcji, SymbParam)
)
GO

-- Zapisane wybory (nagłówki i wiersze definicji); pusty Operator/OperDef - wybór publiczny, login - prywatny.
CREATE TABLE FKWyborKontWyk (
    OkresO smallint NOT NULL,
    Operator varchar(20) NOT NULL,
    WyborKontSymbDef varchar(20) NOT NULL,
    WyborKontNzDef varchar(100) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKWyborKontWyk PRIMARY KEY (OkresO, Operator, WyborKontSymbDef)
)
GO

CREATE TABLE FKWyborKontDef (
    OkresO smallint NOT NULL,
    Operator varchar(20) NOT NULL,
    WyborKontSymbDef varchar(20) NOT NULL,
    WyborKontLpDef smallint NOT NULL,
    WyborKontRodzDef char(1) NULL,
    WyborKontDzialanie char(1) NULL,
    WyborKontKluczMaska varchar(50) NULL,
    WyborKontPrzedzOd varchar(50) NULL,
    WyborKontPrzedzDo varchar(50) NULL,
    WyborKontKontoZTpk varchar(50) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKWyborKontDef PRIMARY KEY (OkresO, Operator, WyborKontSymbDef, WyborKontLpDef)
)
GO

CREATE TABLE FKWyborDokWyk (
    OkresO smallint NOT NULL,
    Operator varchar(20) NOT NULL,
    WyborDokSymbDef varchar(20) NOT NULL,
    WyborDokNzDef varchar(100) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKWyborDokWyk PRIMARY KEY (OkresO, Operator, WyborDokSymbDef)
)
GO

CREATE TABLE FKWyborDokDef (
    OkresO smallint NOT NULL,
    Operator varchar(20) NOT NULL,
    WyborDokSymbDef varchar(20) NOT NULL,
    WyborDokLpDef smallint NOT NULL,
    WyborDokWg char(1) NULL,
    WyborDokRodzDef char(1) NULL,
    WyborDokDzialanie char(1) NULL,
    WyborDokKlucz varchar(50) NULL,
    WyborDokKluczOd varchar(50) NULL,
    WyborDokKluczDo varchar(50) NULL,
    WyborDokKluczMaska varchar(50) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKWyborDokDef PRIMARY KEY (OkresO, Operator, WyborDokSymbDef, WyborDokLpDef)
)
GO

CREATE TABLE FKWyborObEwPytania (
    NrPytania smallint NOT NULL,
    TrescPytania varchar(100) NULL,
    Grupa1Pytania varchar(30) NULL,
    WyborWg1 varchar(30) NULL,
    WyborWg2 varchar(30) NULL,
    CONSTRAINT PK_FKWyborObEwPytania PRIMARY KEY (NrPytania)
)
GO

CREATE TABLE FKWyborObEwWyk (
    OkresO smallint NOT NULL,
    OperDef varchar(20) NOT NULL,
    WyborObEwSymbDef varchar(20) NOT NULL,
    WyborObEwNzDef varchar(100) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKWyborObEwWyk PRIMARY KEY (OkresO, OperDef, WyborObEwSymbDef)
)
GO

CREATE TABLE FKWyborObEwDef (
    OkresO smallint NOT NULL,
    OperDef varchar(20) NOT NULL,
    WyborObEwSymbDef varchar(20) NOT NULL,
    WyborObEwLpGrupy smallint NOT NULL,
    NrPytania smallint NOT NULL,
    WyborObEwLpDef smallint NOT NULL,
    WyborObEwDzialanie char(1) NULL,
    WyborObEwRodzDef char(1) NULL,
    WyborObEwKlucz varchar(50) NULL,
    WyborObEwKluczOd varchar(50) NULL,
    WyborObEwKluczDo varchar(50) NULL,
    WyborObEwKluczMaska varchar(50) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FKWyborObEwDef PRIMARY KEY (OkresO, OperDef, WyborObEwSymbDef, WyborObEwLpGrupy, WyborObEwLpDef)
)
GO
