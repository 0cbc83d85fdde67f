-- SyvaTia: document categories and types, templates, template functions (markers) and their columns, stored documents.
CREATE TABLE Kategorie (
    kategoria varchar(10) NOT NULL,
    opis varchar(60) NOT NULL DEFAULT ' ',
    lp int NOT NULL DEFAULT 0,
    CONSTRAINT PK_Kategorie PRIMARY KEY (kategoria)
)
GO
CREATE TABLE Typy (
    kategoria varchar(10) NOT NULL,
    typ varchar(10) NOT NULL,
    opis varchar(60) NOT NULL DEFAULT ' ',
    lp int NOT NULL DEFAULT 0,
    CONSTRAINT PK_Typy PRIMARY KEY (kategoria, typ)
)
GO
CREATE TABLE Wzorce (
    kategoria varchar(10) NOT NULL,
    typ varchar(10) NOT NULL,
    symbol varchar(10) NOT NULL,
    opis varchar(60) NOT NULL DEFAULT ' ',
    blokadaEdycji bit NOT NULL DEFAULT 0,
    dokument image NULL,
    lp int NOT NULL DEFAULT 0,
    CONSTRAINT PK_Wzorce PRIMARY KEY (kategoria, typ, symbol)
)
GO
CREATE TABLE Grupy (
    grupa varchar(10) NOT NULL,
    opis varchar(60) NOT NULL DEFAULT ' ',
    lp int NOT NULL DEFAULT 0,
    CONSTRAINT PK_Grupy PRIMARY KEY (grupa)
)
GO
CREATE TABLE TypyGrupy (
    kategoria varchar(10) NOT NULL,
    typ varchar(10) NOT NULL,
    grupa varchar(10) NOT NULL,
    CONSTRAINT PK_TypyGrupy PRIMARY KEY (kategoria, typ, grupa)
)
GO
CREATE TABLE Funkcje (
    grupa varchar(10) NOT NULL,
    funkcja varchar(10) NOT NULL,
    funkcjaNazwa varchar(35) NOT NULL,
    opis varchar(60) NOT NULL,
    tablica bit NOT NULL DEFAULT 0,
    parametr bit NOT NULL DEFAULT 0,
    kodKreskowy bit NOT NULL DEFAULT 0,
    lp int NOT NULL DEFAULT 0,
    CONSTRAINT Funkcje_PK PRIMARY KEY (funkcja)
)
GO
CREATE TABLE Kolumny (
    funkcja varchar(10) NOT NULL,
    kolumnaNr smallint NOT NULL,
    kolumnaNazwa varchar(35) NOT NULL DEFAULT ' ',
    CONSTRAINT PK_Kolumny PRIMARY KEY (funkcja, kolumnaNr)
)
GO
CREATE TABLE Dokumenty (
    kategoria varchar(10) NOT NULL,
    typ varchar(10) NOT NULL,
    nazwa varchar(30) NOT NULL,
    dokument image NOT NULL,
    CONSTRAINT Dokumenty_PK PRIMARY KEY (kategoria, typ, nazwa)
)
GO
