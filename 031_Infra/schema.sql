-- Tabele biblioteki Infralib (031), w postaci SQL Servera, którą czyta też SQLite.

-- Parametry pomocnicze właściciela (login, komputer lub moduł) - Infra.Automaty.UtilParams.
CREATE TABLE UtilParams (
    Login varchar(50) NOT NULL,
    KodParam varchar(20) NOT NULL,
    Wartosc nvarchar(4000) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_UtilParams PRIMARY KEY (Login, KodParam)
)
GO

-- Słowniki znaczników dokumentów (Infra.Narzedzia: Kategorie, Typy, Grupy, TypyGrupy, Funkcje, Kolumny).
-- Funkcje i Kolumny mają kolumny z poleceń SyvaTia (Funkcje.cs, Kolumny.cs), które czytają te same tabele.
CREATE TABLE Kategorie (
    kategoria varchar(20) NOT NULL,
    opis varchar(100) NULL,
    lp int NULL,
    CONSTRAINT PK_Kategorie PRIMARY KEY (kategoria)
)
GO

CREATE TABLE Typy (
    kategoria varchar(20) NOT NULL,
    typ varchar(20) NOT NULL,
    opis varchar(100) NULL,
    lp int NULL,
    CONSTRAINT PK_Typy PRIMARY KEY (kategoria, typ)
)
GO

CREATE TABLE Grupy (
    grupa varchar(20) NOT NULL,
    opis varchar(100) NULL,
    lp int NULL,
    CONSTRAINT PK_Grupy PRIMARY KEY (grupa)
)
GO

CREATE TABLE TypyGrupy (
    kategoria varchar(20) NOT NULL,
    typ varchar(20) NOT NULL,
    grupa varchar(20) NOT NULL,
    CONSTRAINT PK_TypyGrupy PRIMARY KEY (kategoria, typ, grupa)
)
GO

CREATE TABLE Funkcje (
    funkcja varchar(20) NOT NULL,
    funkcjaNazwa varchar(100) NULL,
    opis varchar(255) NULL,
    grupa varchar(20) NULL,
    tablica bit NULL,
    parametr bit NULL,
    kodKreskowy bit NULL,
    lp int NULL,
    CONSTRAINT PK_Funkcje PRIMARY KEY (funkcja)
)
GO

CREATE TABLE Kolumny (
    funkcja varchar(20) NOT NULL,
    kolumnaNr smallint NOT NULL,
    kolumnaNazwa varchar(100) NULL,
    CONSTRAINT PK_Kolumny PRIMARY KEY (funkcja, kolumnaNr)
)
GO
