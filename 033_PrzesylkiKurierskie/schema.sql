-- Tables of PrzesylkiKurierskie.MVM.dll (033), written from the SQL in the entities; the entities reach SQL Server through SqlClient.

CREATE TABLE PKUstawieniaGrupy (
    Symbol nvarchar(5) NOT NULL PRIMARY KEY,
    Nazwa nvarchar(128),
    Ikona nvarchar(128),
    NrKol int,
    Oper nvarchar(30),
    DataCzas datetime
);

CREATE TABLE PKUstawienia (
    Symbol nvarchar(16) NOT NULL PRIMARY KEY,
    GrupaSymbol nvarchar(5),
    NrKol int,
    Nazwa nvarchar(128),
    Opis nvarchar(2048),
    TypDanych nvarchar(128),
    OknoSzukania nvarchar(128),
    PlikDesktop nvarchar(512),
    Filtry nvarchar(128),
    WartoscDomyslna nvarchar(256),
    Wartosc nvarchar(256),
    WartoscOpis nvarchar(512),
    Oper nvarchar(30),
    DataCzas datetime
);

CREATE TABLE PKKurierzy (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Firma nvarchar(128),
    Domyslna bit,
    Integracja nvarchar(16),
    Login nvarchar(64),
    Haslo nvarchar(64),
    ParDodat nvarchar(256),
    Oper nvarchar(30),
    DataCzas datetime
);

CREATE TABLE PKPakunki (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nazwa nvarchar(256),
    Wysokosc int,
    Szerokosc int,
    Glebokosc int,
    Waga decimal(18,4),
    Oper nvarchar(30),
    DataCzas datetime
);

CREATE TABLE PKPrzesylki (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    NadAdres nvarchar(1024),
    NadMiasto nvarchar(128),
    NadFirma nvarchar(128),
    NadKraj nvarchar(2),
    NadEmail nvarchar(256),
    NadImieNazwisko nvarchar(256),
    NadKodPocztowy nvarchar(10),
    NadTelefon nvarchar(64),
    OdbAdres nvarchar(1024),
    OdbMiasto nvarchar(128),
    OdbFirma nvarchar(128),
    OdbKraj nvarchar(2),
    OdbEmail nvarchar(256),
    OdbImieNazwisko nvarchar(256),
    OdbKodPocztowy nvarchar(10),
    OdbTelefon nvarchar(64),
    Ref1 nvarchar(128),
    Ref2 nvarchar(128),
    Ref3 nvarchar(128),
    KurierID int,
    KurierPrzesylkaID nvarchar(128),
    KurierProtokol nvarchar(128),
    NumerListuPrzewozowego nvarchar(128),
    Opis nvarchar(256),
    DataWprowadzenia datetime,
    OdbSySlow nvarchar(3),
    OdbSyKth nvarchar(15),
    NumerNadany bit,
    ListPrzewozowyPobrany bit,
    ProtokolPobrany bit,
    KurierWezwany bit,
    KurierNumerWezwania nvarchar(128),
    Oper nvarchar(30),
    DataCzas datetime
);

CREATE TABLE PKPaczki (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PrzesylkaID int,
    KurierPrzesylkaID nvarchar(128),
    NumerListuPrzewozowego nvarchar(128),
    Zawartosc nvarchar(512),
    Ref nvarchar(512),
    CustData nvarchar(512),
    TypPaczki nvarchar(2),
    Wysokosc int,
    Szerokosc int,
    Glebokosc int,
    Waga decimal(18,4),
    Oper nvarchar(30),
    DataCzas datetime
);

