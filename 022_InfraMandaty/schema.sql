-- Tabele modułu Mandaty (Mandaty.dll) w postaci SQL Servera, którą czyta też SQLite (SqliteDostepBd).
-- Kolumny i typy z poleceń klas MDT* (odczyt wiersza DataRow2..., DbType parametrów, DecimalParameter(wartość, p, s)).

CREATE TABLE MDTDecyzje (
    Dluznik int NULL,
    NrDec varchar(100) NOT NULL,
    NrPorz varchar(100) NULL,
    DataWystawienia datetime NULL,
    DataWprowadzenia datetime NULL,
    DataOtrzymania datetime NULL,
    TerminPlatnosci datetime NULL,
    KwotaDecyzji decimal(10,2) NULL,
    NrPary varchar(100) NULL,
    NrKonta varchar(100) NULL,
    WskGITD bit NULL,
    DataWplGITD datetime NULL,
    DataRozstGITD datetime NULL,
    DataGITD datetime NULL,
    DataOtrzGITD datetime NULL,
    WynikGITD varchar(100) NULL,
    NrDecGITD varchar(100) NULL,
    KwotaGITD decimal(10,2) NULL,
    WskSad bit NULL,
    DataRozstSad datetime NULL,
    DataSad datetime NULL,
    WynikSad varchar(100) NULL,
    KwotaSad decimal(10,2) NULL,
    WskWstrzymaj bit NULL,
    WskRaty bit NULL,
    DataWplywuRaty datetime NULL,
    DataRozstRaty datetime NULL,
    WynikRaty varchar(100) NULL,
    KwotaRaty decimal(10,2) NULL,
    WskTytul bit NULL,
    KwotaTytul decimal(10,2) NULL,
    DataTytul datetime NULL,
    NrTyt varchar(100) NULL,
    Uwagi varchar(max) NULL,
    WskOdsetki bit NULL,
    DataUmorzenia datetime NULL,
    DataSkutCzyn datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTDecyzje PRIMARY KEY (NrDec)
)
GO

CREATE TABLE MDTDecyzjeW (
    Dluznik int NULL,
    NrDec varchar(100) NOT NULL,
    NrPorz varchar(100) NULL,
    DataWystawienia datetime NULL,
    DataWprowadzenia datetime NULL,
    DataOtrzymania datetime NULL,
    TerminPlatnosci datetime NULL,
    KwotaDecyzji decimal(10,2) NULL,
    NrPary varchar(100) NULL,
    NrKonta varchar(100) NULL,
    WskGITD bit NULL,
    DataWplGITD datetime NULL,
    DataRozstGITD datetime NULL,
    DataGITD datetime NULL,
    DataOtrzGITD datetime NULL,
    WynikGITD varchar(100) NULL,
    NrDecGITD varchar(100) NULL,
    KwotaGITD decimal(10,2) NULL,
    WskSad bit NULL,
    DataRozstSad datetime NULL,
    DataPrawomSad datetime NULL,
    DataSad datetime NULL,
    WynikSad varchar(100) NULL,
    KwotaSad decimal(10,2) NULL,
    WskWstrzymaj bit NULL,
    WskRaty bit NULL,
    DataWplywuRaty datetime NULL,
    DataRozstRaty datetime NULL,
    WynikRaty varchar(100) NULL,
    KwotaRaty decimal(10,2) NULL,
    WskTytul bit NULL,
    KwotaTytul decimal(10,2) NULL,
    DataTytul datetime NULL,
    NrTyt varchar(100) NULL,
    Uwagi varchar(max) NULL,
    WskOdsetki bit NULL,
    ZarzDrogi int NULL,
    DataUmorzenia datetime NULL,
    DataSkutCzyn datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTDecyzjeW PRIMARY KEY (NrDec)
)
GO

CREATE TABLE MDTDecyzjeWITD (
    Dluznik int NULL,
    SySlow varchar(100) NULL,
    SyKth varchar(100) NULL,
    NrDec varchar(100) NOT NULL,
    NrPorz varchar(100) NULL,
    DataWystawienia datetime NULL,
    DataWprowadzenia datetime NULL,
    DataOtrzymania datetime NULL,
    TerminPlatnosci datetime NULL,
    KwotaDecyzji decimal(10,2) NULL,
    NrPary varchar(100) NULL,
    NrKonta varchar(100) NULL,
    WskGITD bit NULL,
    DataWplGITD datetime NULL,
    DataRozstGITD datetime NULL,
    DataGITD datetime NULL,
    DataOtrzGITD datetime NULL,
    WynikGITD varchar(100) NULL,
    NrDecGITD varchar(100) NULL,
    KwotaGITD decimal(10,2) NULL,
    WskSad bit NULL,
    DataRozstSad datetime NULL,
    DataSad datetime NULL,
    WynikSad varchar(100) NULL,
    KwotaSad decimal(10,2) NULL,
    WskWstrzymaj bit NULL,
    WskRaty bit NULL,
    DataWplywuRaty datetime NULL,
    DataRozstRaty datetime NULL,
    WynikRaty varchar(100) NULL,
    KwotaRaty decimal(10,2) NULL,
    WskTytul bit NULL,
    KwotaTytul decimal(10,2) NULL,
    DataTytul datetime NULL,
    NrTyt varchar(100) NULL,
    Uwagi varchar(max) NULL,
    WskOdsetki bit NULL,
    DataUmorzenia datetime NULL,
    DataSkutCzyn datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTDecyzjeWITD PRIMARY KEY (NrDec)
)
GO

CREATE TABLE MDTDluznicy (
    Symbol int NOT NULL,
    NIP varchar(100) NULL,
    NzSkr varchar(100) NULL,
    RodzPlat char(1) NULL,
    NrUS varchar(100) NULL,
    NrMiasta int NULL,
    Nz1 varchar(100) NULL,
    Nz2 varchar(100) NULL,
    Nz3 varchar(100) NULL,
    Ulica varchar(100) NULL,
    NrDomu varchar(100) NULL,
    NrLokalu varchar(100) NULL,
    Kod varchar(100) NULL,
    Poczta varchar(100) NULL,
    Regon varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTDluznicy PRIMARY KEY (Symbol)
)
GO

CREATE TABLE MDTDluznicyW (
    Symbol int NOT NULL,
    NIP varchar(100) NULL,
    NzSkr varchar(100) NULL,
    RodzPlat char(1) NULL,
    NrUS varchar(100) NULL,
    NrMiasta int NULL,
    Nz1 varchar(100) NULL,
    Nz2 varchar(100) NULL,
    Nz3 varchar(100) NULL,
    Ulica varchar(100) NULL,
    NrDomu varchar(100) NULL,
    NrLokalu varchar(100) NULL,
    Kod varchar(100) NULL,
    Poczta varchar(100) NULL,
    Regon varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTDluznicyW PRIMARY KEY (Symbol)
)
GO

CREATE TABLE MDTDluznicyWITD (
    Symbol int NOT NULL,
    NIP varchar(100) NULL,
    NzSkr varchar(100) NULL,
    RodzPlat char(1) NULL,
    NrUS varchar(100) NULL,
    NrMiasta int NULL,
    Nz1 varchar(100) NULL,
    Nz2 varchar(100) NULL,
    Nz3 varchar(100) NULL,
    Ulica varchar(100) NULL,
    NrDomu varchar(100) NULL,
    NrLokalu varchar(100) NULL,
    Kod varchar(100) NULL,
    Poczta varchar(100) NULL,
    Regon varchar(100) NULL,
    SySlow varchar(100) NULL,
    SyAnal varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTDluznicyWITD PRIMARY KEY (Symbol)
)
GO

CREATE TABLE MDTDaneDodatkowe (
    Dluznik int NULL,
    NrKol int NULL,
    Imie varchar(100) NULL,
    Nazwisko varchar(100) NULL,
    NIPDod varchar(100) NULL,
    NrMiasta int NULL,
    Ulica varchar(100) NULL,
    NrDomu varchar(100) NULL,
    Kod varchar(100) NULL,
    Poczta varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTFormularze (
    Kod varchar(100) NOT NULL,
    ObowOd datetime NOT NULL,
    Nazwa varchar(100) NULL,
    Plik varchar(100) NULL,
    Dokument varbinary(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTFormularze PRIMARY KEY (Kod, ObowOd)
)
GO

CREATE TABLE MDTKaucje (
    Decyzja varchar(100) NULL,
    DataWplaty datetime NULL,
    DokumentWplaty varchar(100) NULL,
    WB varchar(100) NULL,
    NumerProtokolu varchar(100) NULL,
    Kwota decimal(10,2) NULL,
    DataPrzeksiegowania datetime NULL,
    Dluznik int NULL,
    Uwagi varchar(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTKaucjeW (
    Decyzja varchar(100) NULL,
    DataWplaty datetime NULL,
    DokumentWplaty varchar(100) NULL,
    WB varchar(100) NULL,
    NumerProtokolu varchar(100) NULL,
    Kwota decimal(10,2) NULL,
    DataPrzeksiegowania datetime NULL,
    Dluznik int NULL,
    Uwagi varchar(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTKaucjeWITD (
    Decyzja varchar(100) NULL,
    DataWplaty datetime NULL,
    DokumentWplaty varchar(100) NULL,
    WB varchar(100) NULL,
    NumerProtokolu varchar(100) NULL,
    Kwota decimal(10,2) NULL,
    DataPrzeksiegowania datetime NULL,
    Dluznik int NULL,
    Uwagi varchar(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTKolejneTytuly (
    NrDec varchar(100) NULL,
    NrTyt varchar(100) NULL,
    KwotaTytul decimal(10,2) NULL,
    DataTytul datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTKolejneTytulyW (
    NrDec varchar(100) NULL,
    NrTyt varchar(100) NULL,
    KwotaTytul decimal(10,2) NULL,
    DataTytul datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTKorespondencja (
    NrDec varchar(100) NOT NULL,
    NrKol int NOT NULL,
    Podmiot varchar(100) NULL,
    Data datetime NULL,
    Kierunek char(1) NULL,
    Temat varchar(100) NULL,
    Tekst varchar(max) NULL,
    DataCzas datetime NULL,
    Oper varchar(20) NULL,
    CONSTRAINT PK_MDTKorespondencja PRIMARY KEY (NrDec, NrKol)
)
GO

CREATE TABLE MDTKorespondencjaW (
    NrDec varchar(100) NOT NULL,
    NrKol int NOT NULL,
    Podmiot varchar(100) NULL,
    Data datetime NULL,
    Kierunek char(1) NULL,
    Temat varchar(100) NULL,
    Tekst varchar(max) NULL,
    DataCzas datetime NULL,
    Oper varchar(20) NULL,
    CONSTRAINT PK_MDTKorespondencjaW PRIMARY KEY (NrDec, NrKol)
)
GO

CREATE TABLE MDTKorespondencjaWITD (
    NrDec varchar(100) NOT NULL,
    NrKol int NOT NULL,
    Podmiot varchar(100) NULL,
    Data datetime NULL,
    Kierunek char(1) NULL,
    Temat varchar(100) NULL,
    Tekst varchar(max) NULL,
    DataCzas datetime NULL,
    Oper varchar(20) NULL,
    CONSTRAINT PK_MDTKorespondencjaWITD PRIMARY KEY (NrDec, NrKol)
)
GO

CREATE TABLE MDTParGlob (
    SyParam varchar(100) NOT NULL,
    Typ char(1) NULL,
    NaParam varchar(100) NULL,
    SyGrupy varchar(100) NULL,
    NaGrupy varchar(100) NULL,
    TekstParam varchar(500) NULL,
    DodOpisParam varchar(500) NULL,
    Status varchar(100) NULL,
    Aktywna bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTParGlob PRIMARY KEY (SyParam)
)
GO

CREATE TABLE MDTRaty (
    NrDec varchar(100) NOT NULL,
    NrRaty int NOT NULL,
    KwotaRaty decimal(10,2) NULL,
    DataRaty datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTRaty PRIMARY KEY (NrDec, NrRaty)
)
GO

CREATE TABLE MDTRatyW (
    NrDec varchar(100) NOT NULL,
    NrRaty int NOT NULL,
    KwotaRaty decimal(10,2) NULL,
    DataRaty datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTRatyW PRIMARY KEY (NrDec, NrRaty)
)
GO

CREATE TABLE MDTRatyWITD (
    NrDec varchar(100) NOT NULL,
    NrRaty int NOT NULL,
    KwotaRaty decimal(10,2) NULL,
    DataRaty datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTRatyWITD PRIMARY KEY (NrDec, NrRaty)
)
GO

CREATE TABLE MDTTytuly (
    NrDec varchar(100) NULL,
    Dokument varbinary(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTTytulyW (
    NrDec varchar(100) NULL,
    Dokument varbinary(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTTytulyWITD (
    NrDec varchar(100) NULL,
    Dokument varbinary(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTUpomnienia (
    NrUpomnienia varchar(100) NOT NULL,
    DataWyst datetime NULL,
    DataOtrz datetime NULL,
    DataPlat datetime NULL,
    NrDec varchar(100) NULL,
    Koszt decimal(10,2) NULL,
    Aktywne bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTUpomnienia PRIMARY KEY (NrUpomnienia)
)
GO

CREATE TABLE MDTUpomnieniaW (
    NrUpomnienia varchar(100) NOT NULL,
    DataWyst datetime NULL,
    DataOtrz datetime NULL,
    DataPlat datetime NULL,
    NrDec varchar(100) NULL,
    Koszt decimal(10,2) NULL,
    Aktywne bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTUpomnieniaW PRIMARY KEY (NrUpomnienia)
)
GO

CREATE TABLE MDTUpomnieniaWITD (
    NrUpomnienia varchar(100) NOT NULL,
    DataWyst datetime NULL,
    DataOtrz datetime NULL,
    DataPlat datetime NULL,
    NrDec varchar(100) NULL,
    Koszt decimal(10,2) NULL,
    Aktywne bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTUpomnieniaWITD PRIMARY KEY (NrUpomnienia)
)
GO

CREATE TABLE MDTUpomnieniaAnulowane (
    NrUpomnienia varchar(100) NULL,
    DataWyst datetime NULL,
    DataOtrz datetime NULL,
    DataPlat datetime NULL,
    NrDec varchar(100) NULL,
    Koszt decimal(10,2) NULL,
    Aktywne bit NULL,
    DataAnulowania datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTUpomnieniaAnulowaneW (
    NrUpomnienia varchar(100) NULL,
    DataWyst datetime NULL,
    DataOtrz datetime NULL,
    DataPlat datetime NULL,
    NrDec varchar(100) NULL,
    Koszt decimal(10,2) NULL,
    Aktywne bit NULL,
    DataAnulowania datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTUpomnieniaAnulowaneWITD (
    NrUpomnienia varchar(100) NULL,
    DataWyst datetime NULL,
    DataOtrz datetime NULL,
    DataPlat datetime NULL,
    NrDec varchar(100) NULL,
    Koszt decimal(10,2) NULL,
    Aktywne bit NULL,
    DataAnulowania datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTUpomnieniaOdsetki (
    NrDec varchar(100) NULL,
    NrUpomnienia varchar(100) NULL,
    NrUpomnieniaKol int NULL,
    Naleznosc decimal(10,2) NULL,
    TerminPlatnosci datetime NULL,
    RodzStawki char(1) NULL,
    Stawka decimal(6,4) NULL,
    IloscDni int NULL,
    DataOd datetime NULL,
    DataDo datetime NULL,
    Odsetki decimal(10,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTUpomnieniaOdsetkiW (
    NrDec varchar(100) NULL,
    NrUpomnienia varchar(100) NULL,
    NrUpomnieniaKol int NULL,
    Naleznosc decimal(10,2) NULL,
    TerminPlatnosci datetime NULL,
    RodzStawki char(1) NULL,
    Stawka decimal(6,4) NULL,
    IloscDni int NULL,
    DataOd datetime NULL,
    DataDo datetime NULL,
    Odsetki decimal(10,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTUpomnieniaOdsetkiWITD (
    NrDec varchar(100) NULL,
    NrUpomnienia varchar(100) NULL,
    NrUpomnieniaKol int NULL,
    Naleznosc decimal(10,2) NULL,
    TerminPlatnosci datetime NULL,
    RodzStawki char(1) NULL,
    Stawka decimal(6,4) NULL,
    IloscDni int NULL,
    DataOd datetime NULL,
    DataDo datetime NULL,
    Odsetki decimal(10,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

CREATE TABLE MDTWplaty (
    NrDec varchar(100) NOT NULL,
    NrKol int NOT NULL,
    Kwota decimal(10,2) NULL,
    Data datetime NULL,
    OplataKomornicza decimal(10,2) NULL,
    ProwizjaBankowa decimal(10,2) NULL,
    RodzWplaty char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    DataKsiegowa datetime NULL,
    CONSTRAINT PK_MDTWplaty PRIMARY KEY (NrDec, NrKol)
)
GO

CREATE TABLE MDTWplatyW (
    NrDec varchar(100) NOT NULL,
    NrKol int NOT NULL,
    Kwota decimal(10,2) NULL,
    Data datetime NULL,
    OplataKomornicza decimal(10,2) NULL,
    ProwizjaBankowa decimal(10,2) NULL,
    RodzWplaty char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    DataKsiegowa datetime NULL,
    CONSTRAINT PK_MDTWplatyW PRIMARY KEY (NrDec, NrKol)
)
GO

CREATE TABLE MDTWplatyWITD (
    NrDec varchar(100) NOT NULL,
    NrKol int NOT NULL,
    Kwota decimal(10,2) NULL,
    Data datetime NULL,
    OplataKomornicza decimal(10,2) NULL,
    ProwizjaBankowa decimal(10,2) NULL,
    RodzWplaty char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    DataKsiegowa datetime NULL,
    CONSTRAINT PK_MDTWplatyWITD PRIMARY KEY (NrDec, NrKol)
)
GO

CREATE TABLE MDTWplatySzczegoly (
    NrDec varchar(100) NOT NULL,
    NrWplaty int NOT NULL,
    NrWplatyKol int NOT NULL,
    NrRaty int NULL,
    NrUpomnienia varchar(100) NULL,
    RodzWplaty char(1) NULL,
    Naleznosc decimal(10,2) NULL,
    TerminPlatnosci datetime NULL,
    RodzStawki char(1) NULL,
    Stawka decimal(6,4) NULL,
    IloscDni int NULL,
    DataOd datetime NULL,
    DataDo datetime NULL,
    Odsetki decimal(8,4) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTWplatySzczegoly PRIMARY KEY (NrDec, NrWplaty, NrWplatyKol)
)
GO

CREATE TABLE MDTWplatySzczegolyW (
    NrDec varchar(100) NOT NULL,
    NrWplaty int NOT NULL,
    NrWplatyKol int NOT NULL,
    NrRaty int NULL,
    NrUpomnienia varchar(100) NULL,
    RodzWplaty char(1) NULL,
    Naleznosc decimal(10,2) NULL,
    TerminPlatnosci datetime NULL,
    RodzStawki char(1) NULL,
    Stawka decimal(6,4) NULL,
    IloscDni int NULL,
    DataOd datetime NULL,
    DataDo datetime NULL,
    Odsetki decimal(8,4) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTWplatySzczegolyW PRIMARY KEY (NrDec, NrWplaty, NrWplatyKol)
)
GO

CREATE TABLE MDTWplatySzczegolyWITD (
    NrDec varchar(100) NOT NULL,
    NrWplaty int NOT NULL,
    NrWplatyKol int NOT NULL,
    NrRaty int NULL,
    NrUpomnienia varchar(100) NULL,
    RodzWplaty char(1) NULL,
    Naleznosc decimal(10,2) NULL,
    TerminPlatnosci datetime NULL,
    RodzStawki char(1) NULL,
    Stawka decimal(6,4) NULL,
    IloscDni int NULL,
    DataOd datetime NULL,
    DataDo datetime NULL,
    Odsetki decimal(8,4) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTWplatySzczegolyWITD PRIMARY KEY (NrDec, NrWplaty, NrWplatyKol)
)
GO

CREATE TABLE MDTZarzDrog (
    IDPodm int NOT NULL,
    PodmZarz varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_MDTZarzDrog PRIMARY KEY (IDPodm)
)
GO

-- Dłużnicy w postaci, w jakiej zestawienia decyzji łączą ich z decyzjami (alias l, po l.symbol i l.Poczta).
CREATE VIEW GetMDTDluznicyW AS SELECT * FROM MDTDluznicyW
GO

CREATE VIEW GetMDTDluznicyWITD AS SELECT * FROM MDTDluznicyWITD
GO

-- Registers and posting schemes of external documents (GarmeTor's XIDokObceRejestrySchematy): CntrlKsiegowanie
-- finds the register of issued decisions (group 'M', subgroup '1', "WystawienieDec") in the decision's period.
CREATE TABLE XIDokObceRejestrySchematy (
    OkresO smallint NOT NULL,
    GrupaDokRodzSystemu char(1) NOT NULL,
    PodgrupaNrSystemu char(1) NOT NULL,
    OdDnia datetime NOT NULL,
    Info1 varchar(50) NOT NULL,
    Info2 varchar(50) NULL,
    Info3 varchar(50) NULL,
    SyRejestruFK varchar(10) NULL,
    SySchematu varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XIDokObceRejestrySchematy PRIMARY KEY (OkresO, GrupaDokRodzSystemu, PodgrupaNrSystemu, OdDnia, Info1)
)
GO

-- Kolejne tytuły wykonawcze decyzji WITD (MDTKolejneTytulyWITD, FrmMDTKolejneTytulyWITD, wykaz tytułów WITD).
CREATE TABLE MDTKolejneTytulyWITD (
    NrDec varchar(100) NULL,
    NrTyt varchar(100) NULL,
    KwotaTytul decimal(10,2) NULL,
    DataTytul datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL
)
GO

-- Wpłacono na decyzję WITD, jak ją tworzy MDTDluznicyWITD (wpłaty G, R, U, 1, 3 ze szczegółów i prowizje banku).
-- Aliasy w ciałach funkcji (fz..., fk...) różne od aliasów zapytań, które je wołają: zastępca wstawia ciało w miejsce wywołania.
CREATE FUNCTION dbo.MDTDecZaplaconoWITD (@NrDec varchar(128))
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select COALESCE((select sum(fzws.Naleznosc) from MDTWplatySzczegolyWITD fzws where fzws.NrDec=fzd.NrDec and fzws.RodzWplaty in ('G', 'R', 'U', '1', '3')), 0) + COALESCE((select sum(fzw.ProwizjaBankowa) from MDTWplatyWITD fzw where fzw.NrDec=fzd.NrDec), 0) from MDTDecyzjeWITD fzd where fzd.NrDec=@NrDec))
END
GO

-- Aktualna kwota decyzji WITD, jak MDTDecyzjeWITD.KwotaDecyzjiPoZmianach: raty, potem sąd, potem GITD, potem kwota decyzji.
CREATE FUNCTION dbo.MDTDecAktualnaKwotaWITD (@NrDec varchar(128))
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select CASE WHEN fkd.WskRaty=1 AND fkd.KwotaRaty IS NOT NULL THEN fkd.KwotaRaty WHEN fkd.WskSad=1 AND fkd.KwotaSad IS NOT NULL THEN fkd.KwotaSad WHEN fkd.WskGITD=1 AND fkd.KwotaGITD IS NOT NULL THEN fkd.KwotaGITD ELSE fkd.KwotaDecyzji END from MDTDecyzjeWITD fkd where fkd.NrDec=@NrDec))
END
GO

-- Te same dwie funkcje dla decyzji GITD (tabele bez WITD), które wołają zapytania okna decyzji i MDTDecyzje.Zaplacono.
CREATE FUNCTION dbo.MDTDecZaplacono (@NrDec varchar(128))
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select COALESCE((select sum(fzws.Naleznosc) from MDTWplatySzczegoly fzws where fzws.NrDec=fzd.NrDec and fzws.RodzWplaty in ('G', 'R', 'U', '1', '3')), 0) + COALESCE((select sum(fzw.ProwizjaBankowa) from MDTWplaty fzw where fzw.NrDec=fzd.NrDec), 0) from MDTDecyzje fzd where fzd.NrDec=@NrDec))
END
GO

CREATE FUNCTION dbo.MDTDecAktualnaKwota (@NrDec varchar(128))
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select CASE WHEN fkd.WskRaty=1 AND fkd.KwotaRaty IS NOT NULL THEN fkd.KwotaRaty WHEN fkd.WskSad=1 AND fkd.KwotaSad IS NOT NULL THEN fkd.KwotaSad WHEN fkd.WskGITD=1 AND fkd.KwotaGITD IS NOT NULL THEN fkd.KwotaGITD ELSE fkd.KwotaDecyzji END from MDTDecyzje fkd where fkd.NrDec=@NrDec))
END
GO

-- I dla decyzji ważenia (tabele z końcówką W), które woła zapytanie okna decyzji ważenia.
CREATE FUNCTION dbo.MDTDecZaplaconoW (@NrDec varchar(128))
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select COALESCE((select sum(fzws.Naleznosc) from MDTWplatySzczegolyW fzws where fzws.NrDec=fzd.NrDec and fzws.RodzWplaty in ('G', 'R', 'U', '1', '3')), 0) + COALESCE((select sum(fzw.ProwizjaBankowa) from MDTWplatyW fzw where fzw.NrDec=fzd.NrDec), 0) from MDTDecyzjeW fzd where fzd.NrDec=@NrDec))
END
GO

CREATE FUNCTION dbo.MDTDecAktualnaKwotaW (@NrDec varchar(128))
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select CASE WHEN fkd.WskRaty=1 AND fkd.KwotaRaty IS NOT NULL THEN fkd.KwotaRaty WHEN fkd.WskSad=1 AND fkd.KwotaSad IS NOT NULL THEN fkd.KwotaSad WHEN fkd.WskGITD=1 AND fkd.KwotaGITD IS NOT NULL THEN fkd.KwotaGITD ELSE fkd.KwotaDecyzji END from MDTDecyzjeW fkd where fkd.NrDec=@NrDec))
END
GO

-- Na dzień: wpłacono do dnia (wpłaty i prowizje z datą do @NaDzien), jak MDTDecZaplaconoNaDzienWITD, które tworzy
-- MDTDluznicyWITD; aktualna kwota na dzień: zmiana z odwołania, sądu lub rat liczy się, gdy jej rozstrzygnięcie
-- (DataRozstGITD, DataRozstSad, DataRozstRaty) jest nie późniejsze niż @NaDzien. Wołają je wykazy i wydruki
-- niezapłaconych decyzji trzech rodzajów (MDTDecyzje, DebtDecisionRecord, MDTDecyzjeWITD) i sumy wpłat na dzień.
CREATE FUNCTION dbo.MDTDecZaplaconoNaDzien (@NrDec varchar(128), @NaDzien datetime)
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select COALESCE((select sum(fnws.Naleznosc) from MDTWplatySzczegoly fnws, MDTWplaty fnwp where fnws.NrDec=fnd.NrDec and fnws.RodzWplaty in ('G', 'R', 'U', '1', '3') and fnwp.NrDec=fnws.NrDec and fnwp.NrKol=fnws.NrWplaty and fnwp.Data<=@NaDzien), 0) + COALESCE((select sum(fnw.ProwizjaBankowa) from MDTWplaty fnw where fnw.NrDec=fnd.NrDec and fnw.Data<=@NaDzien), 0) from MDTDecyzje fnd where fnd.NrDec=@NrDec))
END
GO

CREATE FUNCTION dbo.MDTDecAktualnaKwotaNaDzien (@NrDec varchar(128), @NaDzien datetime)
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select CASE WHEN fad.WskRaty=1 AND fad.KwotaRaty IS NOT NULL AND fad.DataRozstRaty<=@NaDzien THEN fad.KwotaRaty WHEN fad.WskSad=1 AND fad.KwotaSad IS NOT NULL AND fad.DataRozstSad<=@NaDzien THEN fad.KwotaSad WHEN fad.WskGITD=1 AND fad.KwotaGITD IS NOT NULL AND fad.DataRozstGITD<=@NaDzien THEN fad.KwotaGITD ELSE fad.KwotaDecyzji END from MDTDecyzje fad where fad.NrDec=@NrDec))
END
GO
CREATE FUNCTION dbo.MDTDecZaplaconoNaDzienW (@NrDec varchar(128), @NaDzien datetime)
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select COALESCE((select sum(fnws.Naleznosc) from MDTWplatySzczegolyW fnws, MDTWplatyW fnwp where fnws.NrDec=fnd.NrDec and fnws.RodzWplaty in ('G', 'R', 'U', '1', '3') and fnwp.NrDec=fnws.NrDec and fnwp.NrKol=fnws.NrWplaty and fnwp.Data<=@NaDzien), 0) + COALESCE((select sum(fnw.ProwizjaBankowa) from MDTWplatyW fnw where fnw.NrDec=fnd.NrDec and fnw.Data<=@NaDzien), 0) from MDTDecyzjeW fnd where fnd.NrDec=@NrDec))
END
GO

CREATE FUNCTION dbo.MDTDecAktualnaKwotaNaDzienW (@NrDec varchar(128), @NaDzien datetime)
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select CASE WHEN fad.WskRaty=1 AND fad.KwotaRaty IS NOT NULL AND fad.DataRozstRaty<=@NaDzien THEN fad.KwotaRaty WHEN fad.WskSad=1 AND fad.KwotaSad IS NOT NULL AND fad.DataRozstSad<=@NaDzien THEN fad.KwotaSad WHEN fad.WskGITD=1 AND fad.KwotaGITD IS NOT NULL AND fad.DataRozstGITD<=@NaDzien THEN fad.KwotaGITD ELSE fad.KwotaDecyzji END from MDTDecyzjeW fad where fad.NrDec=@NrDec))
END
GO
CREATE FUNCTION dbo.MDTDecZaplaconoNaDzienWITD (@NrDec varchar(128), @NaDzien datetime)
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select COALESCE((select sum(fnws.Naleznosc) from MDTWplatySzczegolyWITD fnws, MDTWplatyWITD fnwp where fnws.NrDec=fnd.NrDec and fnws.RodzWplaty in ('G', 'R', 'U', '1', '3') and fnwp.NrDec=fnws.NrDec and fnwp.NrKol=fnws.NrWplaty and fnwp.Data<=@NaDzien), 0) + COALESCE((select sum(fnw.ProwizjaBankowa) from MDTWplatyWITD fnw where fnw.NrDec=fnd.NrDec and fnw.Data<=@NaDzien), 0) from MDTDecyzjeWITD fnd where fnd.NrDec=@NrDec))
END
GO

CREATE FUNCTION dbo.MDTDecAktualnaKwotaNaDzienWITD (@NrDec varchar(128), @NaDzien datetime)
RETURNS decimal(10,2)
AS
BEGIN
    RETURN ((select CASE WHEN fad.WskRaty=1 AND fad.KwotaRaty IS NOT NULL AND fad.DataRozstRaty<=@NaDzien THEN fad.KwotaRaty WHEN fad.WskSad=1 AND fad.KwotaSad IS NOT NULL AND fad.DataRozstSad<=@NaDzien THEN fad.KwotaSad WHEN fad.WskGITD=1 AND fad.KwotaGITD IS NOT NULL AND fad.DataRozstGITD<=@NaDzien THEN fad.KwotaGITD ELSE fad.KwotaDecyzji END from MDTDecyzjeWITD fad where fad.NrDec=@NrDec))
END
GO

-- Dane instalacyjne: wydruki, które moduł otwiera oknem wydruku Wydruki.dll (FrmWyborUstawien, FrmWydruk), w wykazie
-- wydruków po polsku (tabele wydruków w 010_Wydruki/schema.sql); klucz uprawnienia to prawo funkcji, która je otwiera.
INSERT INTO XWydrukiWykJez (SyJezyka, SymbolModulu, SymbolWydruku, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy, OperZaloz, DataCzasZaloz, Oper, DataCzas) VALUES
('PL', 'MDT', 'MDT-DEC-MIESIAC', '1.0', 'Decyzje za miesiąc', '', '', '', 'Decyzje za miesiąc', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-MIESIACW', '1.0', 'Decyzje za miesiąc - ważenie', '', '', '', 'Decyzje za miesiąc - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-MIESIACWITD', '1.0', 'Decyzje za miesiąc WITD', '', '', '', 'Decyzje za miesiąc WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-NIEDOKRES', '1.0', 'Decyzje niedostarczone za okres', '', '', '', 'Decyzje niedostarczone za okres', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-NIEDOKRESW', '1.0', 'Decyzje niedostarczone za okres - ważenie', '', '', '', 'Decyzje niedostarczone za okres - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-NIEDOKRESWITD', '1.0', 'Decyzje niedostarczone za okres WITD', '', '', '', 'Decyzje niedostarczone za okres WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-NIEZOKRES', '1.0', 'Decyzje niezapłacone za okres', '', '', '', 'Decyzje niezapłacone za okres', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-NIEZOKRESW', '1.0', 'Decyzje niezapłacone za okres - ważenie', '', '', '', 'Decyzje niezapłacone za okres - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-NIEZOKRESWITD', '1.0', 'Decyzje niezapłacone za okres WITD', '', '', '', 'Decyzje niezapłacone za okres WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-ODWOKRES', '1.0', 'Decyzje niewymagalne (odwołania GITD) za okres', '', '', '', 'Decyzje niewymagalne (odwołania GITD) za okres', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-ODWOKRESW', '1.0', 'Decyzje niewymagalne (odwołania GITD) za okres - ważenie', '', '', '', 'Decyzje niewymagalne (odwołania GITD) za okres - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-ODWOKRESWITD', '1.0', 'Decyzje niewymagalne (odwołania GITD) za okres WITD', '', '', '', 'Decyzje niewymagalne (odwołania GITD) za okres WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-OKRES', '1.0', 'Decyzje za okres', '', '', '', 'Decyzje za okres', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-OKRESW', '1.0', 'Decyzje za okres - ważenie', '', '', '', 'Decyzje za okres - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-OKRESWITD', '1.0', 'Decyzje za okres WITD', '', '', '', 'Decyzje za okres WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-RATYOKRES', '1.0', 'Decyzje niewymagalne (wnioski o ulgę) za okres', '', '', '', 'Decyzje niewymagalne (wnioski o ulgę) za okres', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-RATYOKRESW', '1.0', 'Decyzje niewymagalne (wnioski o ulgę) za okres - ważenie', '', '', '', 'Decyzje niewymagalne (wnioski o ulgę) za okres - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-RATYOKRESWITD', '1.0', 'Decyzje niewymagalne (wnioski o ulgę) za okres WITD', '', '', '', 'Decyzje niewymagalne (wnioski o ulgę) za okres WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-SKARGIOKRES', '1.0', 'Decyzje niewymagalne (skargi) za okres', '', '', '', 'Decyzje niewymagalne (skargi) za okres', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-SKARGIOKRESW', '1.0', 'Decyzje niewymagalne (skargi) za okres - ważenie', '', '', '', 'Decyzje niewymagalne (skargi) za okres - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-SKARGIOKRESWITD', '1.0', 'Decyzje niewymagalne (skargi) za okres WITD', '', '', '', 'Decyzje niewymagalne (skargi) za okres WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-TYTKRAJ', '1.0', 'Decyzje przeterminowane - do tytułów wykonawczych', '', '', '', 'Decyzje przeterminowane - do tytułów wykonawczych', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-TYTKRAJW', '1.0', 'Decyzje przeterminowane - do tytułów wykonawczych - ważenie', '', '', '', 'Decyzje przeterminowane - do tytułów wykonawczych - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-TYTKRAJWITD', '1.0', 'Decyzje przeterminowane - do tytułów wykonawczych WITD', '', '', '', 'Decyzje przeterminowane - do tytułów wykonawczych WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-TYTULY', '1.0', 'Tytuły wykonawcze za okres', '', '', '', 'Tytuły wykonawcze za okres', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-TYTULYWITD', '1.0', 'Tytuły wykonawcze za okres WITD', '', '', '', 'Tytuły wykonawcze za okres WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-TYTWYKWYDRWITD', '1.0', 'Wykaz tytułów wykonawczych WITD', '', '', '', 'Wykaz tytułów wykonawczych WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-WPLATY', '1.0', 'Wpłaty', '', '', '', 'Wpłaty', 0, 0, '', 'MDT-SLOW-WPLATY-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-WPLATYW', '1.0', 'Wpłaty - ważenie', '', '', '', 'Wpłaty - ważenie', 0, 0, '', 'MDT-SLOW-WPLATYW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-WPLATYWITD', '1.0', 'Wpłaty WITD', '', '', '', 'Wpłaty WITD', 0, 0, '', 'MDT-SLOW-WPLATYWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-WYMKRAJ', '1.0', 'Decyzje przeterminowane - do upomnień', '', '', '', 'Decyzje przeterminowane - do upomnień', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-WYMKRAJW', '1.0', 'Decyzje przeterminowane - do upomnień - ważenie', '', '', '', 'Decyzje przeterminowane - do upomnień - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-WYMKRAJWITD', '1.0', 'Decyzje przeterminowane - do upomnień WITD', '', '', '', 'Decyzje przeterminowane - do upomnień WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-WYMZAGR', '1.0', 'Decyzje wymagalne zagraniczne - przekaz kaucji', '', '', '', 'Decyzje wymagalne zagraniczne - przekaz kaucji', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-WYMZAGRW', '1.0', 'Decyzje wymagalne zagraniczne - przekaz kaucji - ważenie', '', '', '', 'Decyzje wymagalne zagraniczne - przekaz kaucji - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-DEC-WYMZAGRWITD', '1.0', 'Decyzje wymagalne zagraniczne - przekaz kaucji WITD', '', '', '', 'Decyzje wymagalne zagraniczne - przekaz kaucji WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-KAU-WYKAZ', '1.0', 'Wykaz kaucji', '', '', '', 'Wykaz kaucji', 0, 0, '', 'MDT-SLOW-KAUCJE', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-KAU-WYKAZW', '1.0', 'Wykaz kaucji - ważenie', '', '', '', 'Wykaz kaucji - ważenie', 0, 0, '', 'MDT-SLOW-KAUCJEW', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-KAU-WYKAZWITD', '1.0', 'Wykaz kaucji WITD', '', '', '', 'Wykaz kaucji WITD', 0, 0, '', 'MDT-SLOW-KAUCJEWITD', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-ODS-OKRES', '1.0', 'Odsetki naliczone za okres', '', '', '', 'Odsetki naliczone za okres', 0, 0, '', 'MDT-SLOW-ODSETKI', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-ODS-OKRESW', '1.0', 'Odsetki naliczone za okres - ważenie', '', '', '', 'Odsetki naliczone za okres - ważenie', 0, 0, '', 'MDT-SLOW-ODSETKIW', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-ODS-OKRESWITD', '1.0', 'Odsetki naliczone za okres WITD', '', '', '', 'Odsetki naliczone za okres WITD', 0, 0, '', 'MDT-SLOW-ODSETKIWITD', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-UPOM-OKRES', '1.0', 'Ewidencja upomnień za okres', '', '', '', 'Ewidencja upomnień za okres', 0, 0, '', 'MDT-SLOW-UPOMNIENIA-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-UPOM-OKRESW', '1.0', 'Ewidencja upomnień za okres - ważenie', '', '', '', 'Ewidencja upomnień za okres - ważenie', 0, 0, '', 'MDT-SLOW-UPOMNIENIAW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-UPOM-OKRESWITD', '1.0', 'Ewidencja upomnień za okres WITD', '', '', '', 'Ewidencja upomnień za okres WITD', 0, 0, '', 'MDT-SLOW-UPOMNIENIAWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-UPOMW-OKRES', '1.0', 'Wykaz upomnień niedostarczonych - ważenie', '', '', '', 'Wykaz upomnień niedostarczonych - ważenie', 0, 0, '', 'MDT-SLOW-UPOMNIENIAW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-UPOMWITD-OKRES', '1.0', 'Wykaz upomnień niedostarczonych WITD', '', '', '', 'Wykaz upomnień niedostarczonych WITD', 0, 0, '', 'MDT-SLOW-UPOMNIENIAWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-WYDR-KORESP', '1.0', 'Korespondencja decyzji', '', '', '', 'Korespondencja decyzji', 0, 0, '', 'MDT-SLOW-DECYZJE-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-WYDR-KORESPW', '1.0', 'Korespondencja decyzji - ważenie', '', '', '', 'Korespondencja decyzji - ważenie', 0, 0, '', 'MDT-SLOW-DECYZJEW-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'MDT', 'MDT-WYDR.KORESPWITD', '1.0', 'Korespondencja decyzji WITD', '', '', '', 'Korespondencja decyzji WITD', 0, 0, '', 'MDT-SLOW-DECYZJEWITD-DRUK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
-- Parametry modułu (MDTParGlob), które czytają okna decyzji GITD i z ważenia (dopisanie i zmiana decyzji, wpłaty,
-- odsetki, wydruki), a których nie dopisuje instalacja parametrów (MDTParGlob.Wyczysc) ani żadne okno.
INSERT INTO MDTParGlob (SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, DodOpisParam, Status, Aktywna, Oper, DataCzas) VALUES
('100ProgFK', 'T', 'Program FK', '20Ogolne', 'Parametry ogólne', 'INNY', 'Jeżeli INFRA zostanie użyty słownik kontrahentów systemu INFRA ERP. Inna wartość spowoduje używanie słownika dłużników', '', 1, 'INSTALACJA', '2024-01-01'),
('100Odsetki', 'T', 'Rodzaj stawek odsetek', '20Ogolne', 'Parametry ogólne', 'U', 'Rodzaj stawek ze słownika odsetek, wg których naliczane są odsetki: P - podatkowe, O - obniżone podatkowe, U - ustawowe, M - maksymalne, W - wewnętrzne, H - handlowe', '', 1, 'INSTALACJA', '2024-01-01'),
('150OdsSobota', 'L', 'Odsetki - termin w sobotę', '20Ogolne', 'Parametry ogólne', 'False', 'Jeżeli zaznaczone, termin płatności przypadający w sobotę lub niedzielę zostanie przy naliczaniu odsetek przesunięty na poniedziałek. Jeżeli odznaczone, odsetki będą naliczane od dnia po terminie', '', 1, 'INSTALACJA', '2024-01-01'),
('151OdsNiedziela', 'L', 'Odsetki - termin w niedzielę', '20Ogolne', 'Parametry ogólne', 'False', 'Jeżeli zaznaczone, termin płatności przypadający w niedzielę zostanie przy naliczaniu odsetek przesunięty na następny dzień. Jeżeli odznaczone, odsetki będą naliczane od dnia po terminie', '', 1, 'INSTALACJA', '2024-01-01'),
('152OdsSwieta', 'L', 'Odsetki - termin w święto', '20Ogolne', 'Parametry ogólne', 'False', 'Jeżeli zaznaczone, termin płatności przypadający w święto (słownik świąt) zostanie przy naliczaniu odsetek przesunięty na następny dzień. Jeżeli odznaczone, odsetki będą naliczane od dnia po terminie', '', 1, 'INSTALACJA', '2024-01-01')
GO
