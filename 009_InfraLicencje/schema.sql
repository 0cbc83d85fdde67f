-- Tabele administracji licencji (InfraLicencje.dll), w postaci SQL Servera, którą czyta też SQLite
-- (SqliteDostepBd.NowaBaza / WykonajSkrypt). Kolumny i typy z poleceń klas Firmy, Systemy, Licencje,
-- Uprawnienia, UprawnieniaFirm, Parametry, Wersje i Wydruki oraz z DataSetów okien.

-- Firmy, którym przydziela się licencje; Id podaje użytkownik.
CREATE TABLE Firmy (
    Id int NOT NULL,
    Nazwa varchar(100) NOT NULL,
    CONSTRAINT PK_Firmy PRIMARY KEY (Id)
)
GO

-- Systemy (moduły), na które wydaje się licencje.
CREATE TABLE Systemy (
    Id int NOT NULL,
    Nazwa varchar(100) NOT NULL,
    Kod varchar(20) NOT NULL,
    CONSTRAINT PK_Systemy PRIMARY KEY (Id)
)
GO

-- Licencja firmy na system; DataWaznosci 1753-01-01 oznacza brak daty (licencja bezterminowa),
-- IloscStanowisk 0 - bez limitu stanowisk.
CREATE TABLE Licencje (
    Firma int NOT NULL,
    System int NOT NULL,
    Bezterminowa bit NOT NULL,
    DataWaznosci datetime NOT NULL,
    IloscStanowisk int NOT NULL,
    CONSTRAINT PK_Licencje PRIMARY KEY (Firma, System)
)
GO

-- Słownik uprawnień; Specjalne - uprawnienie nienadawane domyślnie nowej firmie.
CREATE TABLE Uprawnienia (
    Id varchar(50) NOT NULL,
    Opis varchar(250) NOT NULL,
    Specjalne bit NOT NULL,
    CONSTRAINT PK_Uprawnienia PRIMARY KEY (Id)
)
GO

-- Uprawnienia nadane (Nadane=1) i odebrane (Nadane=0) firmom.
CREATE TABLE UprawnieniaFirm (
    Uprawnienie varchar(50) NOT NULL,
    Firma int NOT NULL,
    Nadane bit NOT NULL,
    Bezterminowo bit NOT NULL,
    DataWaznosci datetime NOT NULL
)
GO

-- Uprawnienia grup firm.
CREATE TABLE UprawnieniaGrup (
    Grupa int NOT NULL,
    Uprawnienie varchar(50) NOT NULL,
    CONSTRAINT PK_UprawnieniaGrup PRIMARY KEY (Grupa, Uprawnienie)
)
GO

-- Słownik parametrów, w grupach.
CREATE TABLE Parametry (
    SyGrupy varchar(20) NOT NULL,
    NaGrupy varchar(100) NOT NULL,
    SyParam varchar(20) NOT NULL,
    NaParam varchar(100) NOT NULL,
    Typ char(1) NOT NULL,
    DodOpisParam varchar(512) NOT NULL,
    CONSTRAINT PK_Parametry PRIMARY KEY (SyParam)
)
GO

-- Wydruki systemów (okno wersji wydruku wybiera z nich wydruk i jego moduł).
CREATE TABLE Wydruki (
    SymbolWydruku varchar(20) NOT NULL,
    Modul int NOT NULL,
    WersjaOd varchar(20) NOT NULL,
    Tytul1 varchar(250) NOT NULL,
    Tytul2 varchar(250) NOT NULL,
    Tytul3 varchar(250) NOT NULL,
    Tytul4 varchar(250) NOT NULL,
    TytulSkrot varchar(250) NOT NULL,
    CzyTlumacz bit NOT NULL,
    CzyWydrukZListy bit NOT NULL,
    Opis512 varchar(512) NOT NULL,
    KluczUprawnienie varchar(100) NOT NULL,
    PlikDLL varchar(100) NOT NULL,
    NazwaMetody varchar(100) NOT NULL,
    SciezkaKlasy varchar(250) NOT NULL,
    CONSTRAINT PK_Wydruki PRIMARY KEY (SymbolWydruku)
)
GO

-- Wersje wydruków.
CREATE TABLE Wersje (
    SymbolWydruku varchar(20) NOT NULL,
    Modul int NOT NULL,
    Wersja varchar(20) NOT NULL,
    TytulWersji varchar(250) NOT NULL,
    CONSTRAINT PK_Wersje PRIMARY KEY (SymbolWydruku, Wersja)
)
GO
