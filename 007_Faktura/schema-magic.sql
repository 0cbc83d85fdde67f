-- Tables of the FAKT Magic database (parameter FAKTSQL, a second SQL Server database, the converter's output) that
-- the import (CntrlImportZMagica.Importuj) reads with "select *", written from the columns it reads: price lists and
-- their items, invoice registers, payment methods, invoice headers (with their currency rows) and lines, correction
-- headers and lines. Dates are kept as the converter gives them, 'yyyyMMdd' text.
CREATE TABLE FAWykCen (
    KodCennika varchar(20) NOT NULL,
    Nazwa varchar(100) NULL,
    MaxUpust decimal(5, 2) NULL,
    CONSTRAINT PK_FAWykCen PRIMARY KEY (KodCennika)
)
GO
CREATE TABLE SPozCen1 (
    KodCennika varchar(20) NOT NULL,
    KodPozycjiCennikowej varchar(20) NOT NULL,
    NazwaPozycji1 varchar(100) NULL,
    NazwaPozycji2 varchar(100) NULL,
    NazwaPozycji3 varchar(100) NULL,
    NazwaPozycji4 varchar(100) NULL,
    NazwaPozycji5 varchar(100) NULL,
    JednostkaMiary varchar(10) NULL,
    VATProcent decimal(5, 2) NULL,
    SWW varchar(20) NULL,
    MaxUpust decimal(5, 2) NULL,
    Cena1 decimal(15, 2) NULL,
    Cena2 decimal(15, 2) NULL,
    Cena3 decimal(15, 2) NULL,
    Cena4 decimal(15, 2) NULL,
    Cena5 decimal(15, 2) NULL,
    CONSTRAINT PK_SPozCen1 PRIMARY KEY (KodCennika, KodPozycjiCennikowej)
)
GO
CREATE TABLE SRejFak6 (
    RejestrFaktur varchar(100) NOT NULL,
    Nazwa varchar(100) NULL,
    SposobNumeracji varchar(1) NULL,
    FormatNumeruFaktury varchar(255) NULL,
    ZnakRozdzielenia varchar(1) NULL,
    IleNaWskaznik int NULL,
    NrWlasny bit NULL,
    OdBrutto bit NULL,
    RejFiskal bit NULL,
    RejWalut bit NULL,
    WspolnaNumeracja bit NULL,
    Zaliczki bit NULL,
    CONSTRAINT PK_SRejFak6 PRIMARY KEY (RejestrFaktur)
)
GO
CREATE TABLE SSposZap (
    SymbolZaplaty varchar(10) NOT NULL,
    Nazwa varchar(50) NULL,
    TypZaplaty varchar(1) NULL,
    CONSTRAINT PK_SSposZap PRIMARY KEY (SymbolZaplaty)
)
GO
CREATE TABLE FaktHead (
    RejestrFaktur varchar(100) NOT NULL,
    NrFaktury int NOT NULL,
    RokSprzedazy int NOT NULL,
    MiesiacSprzedazy int NOT NULL,
    FormatNumeruFaktury varchar(255) NULL,
    ZnakRozdzielajacy varchar(1) NULL,
    DataSprzedazy char(8) NULL,
    DataWystawienia char(8) NULL,
    TerminZaplaty varchar(8) NULL,
    SposobZaplaty varchar(10) NULL,
    NazwaSposobuZaplaty varchar(50) NULL,
    TypZaplaty varchar(1) NULL,
    WystawilUpowazniony varchar(30) NULL,
    Wydrukowano bit NULL,
    ZamowienieOferta varchar(50) NULL,
    SrodekTransportu varchar(50) NULL,
    Pole30 varchar(30) NULL,
    PrzetranDoFK bit NULL,
    MiejsceWystawienia varchar(50) NULL,
    PlatnikRdAnal varchar(10) NULL,
    PlatnikAnal varchar(20) NULL,
    PlatnikNzSkrocona varchar(50) NULL,
    PlatnikNazwa1 varchar(100) NULL,
    PlatnikNazwa2 varchar(100) NULL,
    PlatnikNazwa3 varchar(100) NULL,
    PlatnikKodPocztowy varchar(10) NULL,
    PlatnikPoczta varchar(50) NULL,
    PlatnikMiasto varchar(50) NULL,
    PlatnikUlica varchar(100) NULL,
    PlatnikNip varchar(20) NULL,
    OdbiorcaRdAnal varchar(10) NULL,
    OdbiorcaAnal varchar(20) NULL,
    OdbiorcaNazwa1 varchar(100) NULL,
    OdbiorcaNazwa2 varchar(100) NULL,
    OdbiorcaNazwa3 varchar(100) NULL,
    OdbiorcaKodPocztowy varchar(10) NULL,
    OdbiorcaPoczta varchar(50) NULL,
    OdbiorcaMiasto varchar(50) NULL,
    OdbiorcaUlica varchar(100) NULL,
    Bank varchar(100) NULL,
    KontoBankowe varchar(50) NULL,
    CONSTRAINT PK_FaktHead PRIMARY KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy)
)
GO
CREATE TABLE FAFaktHeadDodInfo1 (
    RejestrFaktur varchar(100) NOT NULL,
    NrFaktury int NOT NULL,
    RokSprzedazy int NOT NULL,
    MiesiacSprzedazy int NOT NULL,
    NrTabeliKursow varchar(50) NULL,
    WalutaKod varchar(3) NULL,
    WalutaPrzelWZl decimal(15, 4) NULL,
    CONSTRAINT PK_FAFaktHeadDodInfo1 PRIMARY KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy)
)
GO
CREATE TABLE FAData07 (
    RejestrFaktur varchar(100) NOT NULL,
    NrFaktury int NOT NULL,
    RokSprzedazy int NOT NULL,
    MiesiacSprzedazy int NOT NULL,
    Lp int NOT NULL,
    KodCennika varchar(20) NULL,
    NazwaCennika varchar(100) NULL,
    KodPozycjiCennikowej varchar(20) NULL,
    NazwaPOzycji1 varchar(100) NULL,
    NazwaPOzycji2 varchar(100) NULL,
    NazwaPOzycji3 varchar(100) NULL,
    NazwaPOzycji4 varchar(100) NULL,
    NazwaPOzycji5 varchar(100) NULL,
    JednostkaMiary varchar(10) NULL,
    Ilosc decimal(15, 4) NULL,
    CenaJednostkowa decimal(15, 2) NULL,
    UpustProcent decimal(5, 2) NULL,
    UpustWartosc decimal(15, 2) NULL,
    CenaPoUpuscie decimal(15, 2) NULL,
    NettoWartosc decimal(15, 2) NULL,
    VatProcent decimal(5, 2) NULL,
    VatWartosc decimal(15, 2) NULL,
    SWW varchar(20) NULL,
    SyZak int NULL,
    SyMag int NULL,
    SyMat varchar(20) NULL,
    WyrCen int NULL,
    PozycjaZaliczkowa bit NULL,
    CONSTRAINT PK_FAData07 PRIMARY KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, Lp)
)
GO
CREATE TABLE KorHead02 (
    RejestrKorekt varchar(100) NOT NULL,
    NrKorekty int NOT NULL,
    RokKorekty int NOT NULL,
    MiesiacKorekty int NOT NULL,
    FormatNumeruKorekty varchar(255) NULL,
    ZnakRozdzielajacy varchar(1) NULL,
    DataKorekty char(8) NULL,
    Przyczyna varchar(255) NULL,
    RejestrFaktur varchar(100) NULL,
    NrFaktury int NULL,
    RokFaktury int NULL,
    MiesiacFaktury int NULL,
    TerminZaplaty varchar(8) NULL,
    SposobZaplaty varchar(10) NULL,
    NazwaSposobuZaplaty varchar(50) NULL,
    TypZaplaty varchar(1) NULL,
    WystawilUpowazniony varchar(30) NULL,
    Wydrukowano bit NULL,
    PrzetranDoFK bit NULL,
    CONSTRAINT PK_KorHead02 PRIMARY KEY (RejestrKorekt, NrKorekty, RokKorekty, MiesiacKorekty)
)
GO
CREATE TABLE KoData03 (
    RejestrKorekty varchar(100) NOT NULL,
    NrKorekty int NOT NULL,
    RokKorekty int NOT NULL,
    MiesiacKorekty int NOT NULL,
    LpKor int NOT NULL,
    LpFakt int NULL,
    KodCennika varchar(20) NULL,
    NazwaCennika varchar(100) NULL,
    KodPozycjiCennikowej varchar(20) NULL,
    NazwaPOzycji1 varchar(100) NULL,
    NazwaPOzycji2 varchar(100) NULL,
    NazwaPOzycji3 varchar(100) NULL,
    NazwaPOzycji4 varchar(100) NULL,
    NazwaPOzycji5 varchar(100) NULL,
    JednostkaMiary varchar(10) NULL,
    Ilosc decimal(15, 4) NULL,
    CenaJednostkowa decimal(15, 2) NULL,
    NettoWartosc decimal(15, 2) NULL,
    VatProcent decimal(5, 2) NULL,
    VatWartosc decimal(15, 2) NULL,
    SWW varchar(20) NULL,
    SyZak int NULL,
    SyMag int NULL,
    SyMat varchar(20) NULL,
    WyrCen int NULL,
    CONSTRAINT PK_KoData03 PRIMARY KEY (RejestrKorekty, NrKorekty, RokKorekty, MiesiacKorekty, LpKor)
)
GO
