-- Tables of GarmeTor.MVM.dll (035) not already in 012_Infra/schema.sql (XOkresy, XModuly) and 014_InfraGarmeTor/schema.sql (XPanstwa, XSlWoj, XSlPow, XSlGmin, XSlMiast, XSlKth, XFormyPrawne, XWykazWalut, XFirmaCechy, XNagObEw).
-- Written from the SQL in the entities; the entities reach SQL Server through SqlClient.

CREATE TABLE DokTypy (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nazwa nvarchar(64),
    Opis nvarchar(256),
    BlokadaEdycji bit,
    BlokadaUsuwania bit,
    Oper nvarchar(30),
    DataCzas datetime
);

CREATE TABLE DokKategorie (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TypID int,
    Nazwa nvarchar(64),
    Opis nvarchar(256),
    KatalogSchemat nvarchar(1024),
    NazwaPlikuSchemat nvarchar(1024),
    BlokadaUsuwania bit,
    Oper nvarchar(30),
    DataCzas datetime
);

CREATE TABLE DokDokumenty (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TypID int,
    KategoriaID int,
    Nazwa nvarchar(64),
    NazwaPliku nvarchar(1024),
    Folder nvarchar(2048),
    DataDokumentu datetime,
    BlokadaUsuniecia bit,
    Oper nvarchar(30),
    DataCzas datetime
);

CREATE TABLE XPliki (
    IdPliku int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NazwaPliku nvarchar(200),
    Opis nvarchar(512),
    Plik varbinary(max),
    Lokalizacja nvarchar(1000),
    TypPliku nvarchar(40),
    Magazyn nvarchar(5),
    Oper nvarchar(30),
    DataCzas datetime
);

