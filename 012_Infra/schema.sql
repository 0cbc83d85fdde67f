-- Tabele okresów obrachunkowych (XOkresy.dll) i wersji bazy, w postaci SQL Servera, którą czyta też SQLite
-- (SqliteDostepBd.NowaBaza / WykonajSkrypt). Kolumny i typy z poleceń XOkresy, XOkresyModuly, XModuly
-- i AnalizaBazySql oraz z DSXOkresy.xsd.

-- Okresy obrachunkowe firmy; numer OkresO nadaje XOkresy.DajNastepnyNumer (MAX + 1).
CREATE TABLE XOkresy (
    OkresO smallint NOT NULL,
    DataOd datetime NOT NULL,
    DataDo datetime NOT NULL,
    Opis nvarchar(100) NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XOkresy PRIMARY KEY (OkresO)
)
GO

-- Zainstalowane moduły systemu.
CREATE TABLE XModuly (
    SymbolModulu varchar(10) NOT NULL,
    SymbolModuluNum int NULL,
    NrPrezentacji int NULL,
    Nazwa varchar(100) NULL,
    WersjaNumer1 int NULL,
    WersjaNumer2 int NULL,
    WersjaZnak char(1) NULL,
    DataAktual datetime NULL,
    CONSTRAINT PK_XModuly PRIMARY KEY (SymbolModulu)
)
GO

-- Stan okresu w module (Status: O otwarty, Z zamknięty, A zarchiwizowany). XOkresyModuly.DajOkres czyta
-- kolumny po kolejności, więc kolejność kolumn jest ta, której oczekuje jego konstruktor.
CREATE TABLE XOkresyModuly (
    SymbolModulu varchar(10) NOT NULL,
    OkresO smallint NOT NULL,
    Rok int NULL,
    Mies int NULL,
    Status char(1) NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    DataOstOper datetime NULL,
    OperZamkn varchar(20) NULL,
    DataZamkn datetime NULL,
    OperArch varchar(20) NULL,
    DataArch datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XOkresyModuly PRIMARY KEY (SymbolModulu, OkresO),
    CONSTRAINT FK_XOkresyModuly_XOkresy FOREIGN KEY (OkresO) REFERENCES XOkresy (OkresO)
)
GO

-- Wersja struktury bazy (AnalizaBazySql.DajWersjeDb bierze najwyższą numer1.numer2); GarmeTor's XWersjaDb zapisuje
-- w niej też wpisy modułów (ModulDll, np. KPALERT: dzień ostatniej weryfikacji danych kadrowych) z operatorem i datą.
CREATE TABLE XWersjaDb (
    numer1 int NOT NULL,
    numer2 int NOT NULL,
    ModulDll varchar(50) NULL,
    Oper varchar(20) NULL,
    DataAktual datetime NULL,
    CONSTRAINT PK_XWersjaDb PRIMARY KEY (numer1, numer2)
)
GO

-- Nowa baza ma wersję, której wymaga ta wersja programu (AnalizaBazySql.WERSJAL1, WERSJAL2).
INSERT INTO XWersjaDb (numer1, numer2) VALUES (4, 61)
GO
