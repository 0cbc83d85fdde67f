-- Tabele części Klient (Klient.dll) w postaci SQL Servera, którą czyta też SQLite. Kolumny z poleceń klas
-- SlSystemow, Kontrahenci, KthSystemy, ParGlob (baza klientów, do której CntrlKlient.UstawCSKlienta łączy
-- moduł) i ForeignCounterparty (XSlKthObcy, kontrahenci z systemu zewnętrznego MAGIC, których
-- CntrlZMagica dopisuje do XSlKth z 014_InfraGarmeTor/schema.sql).

-- Słownik systemów (programów) producenta.
CREATE TABLE SlSystemow (
    SymbolSystemu varchar(20) NOT NULL,
    NazwaSystemu varchar(100) NULL,
    NrDlaLicencji smallint NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_SlSystemow PRIMARY KEY (SymbolSystemu)
)
GO

-- Klienci; Miejscowosc zaczyna się kodem pocztowym bez kreski (np. "00950Warszawa").
CREATE TABLE Kontrahenci (
    RdKth varchar(3) NOT NULL,
    SlKth varchar(20) NOT NULL,
    NazwaSkr varchar(40) NULL,
    Nazwa varchar(200) NULL,
    Ulica varchar(60) NULL,
    Miejscowosc varchar(60) NULL,
    NIP varchar(20) NULL,
    EMail varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_Kontrahenci PRIMARY KEY (RdKth, SlKth)
)
GO

-- Systemy (licencje) klientów.
CREATE TABLE KthSystemy (
    RdKth varchar(3) NOT NULL,
    SlKth varchar(20) NOT NULL,
    SymbolSystemu varchar(20) NOT NULL,
    Licencja varchar(50) NOT NULL,
    DataZakupu datetime NULL,
    IloscStanowisk int NULL,
    CzyOplataLicencyjna bit NULL,
    CzyUKO bit NULL,
    CzyOLwUKO bit NULL,
    OplataLicencyjnaOd datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KthSystemy PRIMARY KEY (RdKth, SlKth, SymbolSystemu, Licencja)
)
GO

-- Parametry globalne bazy klientów.
CREATE TABLE ParGlob (
    SyParam varchar(20) NOT NULL,
    LpPrezentacji smallint NULL,
    NaParam varchar(100) NULL,
    WartoscParam varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_ParGlob PRIMARY KEY (SyParam)
)
GO

-- Kontrahenci systemu zewnętrznego (MAGIC): RdAnalityk i AnalitykaKlucz to słownik i symbol w XSlKth.
CREATE TABLE XSlKthObcy (
    RdAnalityk varchar(3) NOT NULL,
    AnalitykaKlucz varchar(20) NOT NULL,
    NazwaSkr varchar(40) NULL,
    Nazwa1 varchar(60) NULL,
    Nazwa2 varchar(60) NULL,
    Nazwa3 varchar(60) NULL,
    Nazwa4 varchar(60) NULL,
    Miejscowosc varchar(40) NULL,
    KodPocztowy varchar(10) NULL,
    Ulica varchar(60) NULL,
    Bank1 varchar(60) NULL,
    Bank2 varchar(60) NULL,
    KontoBankowe varchar(40) NULL,
    NIP varchar(20) NULL,
    Regon varchar(14) NULL,
    Pesel varchar(11) NULL,
    Telefon varchar(30) NULL,
    Email varchar(100) NULL,
    SyKraj varchar(3) NULL,
    GrupaNumeracjiKth varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlKthObcy PRIMARY KEY (RdAnalityk, AnalitykaKlucz)
)
GO
