-- Tabele modułu INFRA Pakiet Przewozowy (PakietPrzewozowy.dll) w postaci SQL Servera, którą czyta też SQLite.
-- Kolumny z poleceń klas PPParGlob, PPTransporty, PPAdresy, PPPodmioty i PPTransportDokumenty (DbType parametrów:
-- Int16 -> smallint, Int32 -> int, AnsiString -> varchar, Binary -> varbinary) i z DataSetu DSTransporty.

-- Parametry modułu w okresie (jak XParGlob): adres załadunku domyślny, login i osoba SENT, bramka testowa.
CREATE TABLE PPParGlob (
    OkresO smallint NOT NULL,
    SyParam varchar(20) NOT NULL,
    Typ char(1) NULL,
    NaParam varchar(100) NULL,
    SyGrupy varchar(20) NULL,
    NaGrupy varchar(100) NULL,
    TekstParam varchar(255) NULL,
    DodOpisParam varchar(255) NULL,
    TabelaListaWartosci varchar(100) NULL,
    Status varchar(3) NULL,
    Aktywna bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_PPParGlob PRIMARY KEY (OkresO, SyParam)
)
GO

-- Adresy transportów (nadawcy, odbiorcy, przewoźnika, załadunku, dostawy); numer nadaje baza (@@IDENTITY).
CREATE TABLE PPAdresy (
    IdAdresu int IDENTITY(1,1) NOT NULL,
    SyKraj varchar(3) NULL,
    Ulica varchar(100) NULL,
    NrDomu varchar(20) NULL,
    NrLokalu varchar(20) NULL,
    Miejscowosc varchar(100) NULL,
    KodPocztowy varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_PPAdresy PRIMARY KEY (IdAdresu)
)
GO

-- Podmioty transportów; SySlow/SyKth wskazują kontrahenta (XFC: firma), RdIdPodatkowej: rodzaj numeru (NIP, VAT UE).
CREATE TABLE PPPodmioty (
    IdPodmiotu int IDENTITY(1,1) NOT NULL,
    IdSisc varchar(20) NULL,
    NazwaPodmiotu varchar(250) NULL,
    RdIdPodatkowej varchar(10) NULL,
    NrIdPodatkowej varchar(30) NULL,
    SySlow varchar(3) NULL,
    SyKth varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_PPPodmioty PRIMARY KEY (IdPodmiotu)
)
GO

-- Transporty (zgłoszenia SENT): kierunek, stan, podmioty i adresy, towar, przewóz, zamknięcie, numery i klucze SENT.
CREATE TABLE PPTransporty (
    IdTransportu int IDENTITY(1,1) NOT NULL,
    Kierunek char(1) NULL,
    Stan varchar(2) NULL,
    IdNadawcy int NULL,
    IdAdresNadawcy int NULL,
    IdOdbiorcy int NULL,
    IdAdresOdbiorcy int NULL,
    IdAdresZaladunku int NULL,
    PlanDataPrzewozu datetime NULL,
    TowarKodCN varchar(10) NULL,
    TowarKodPKWiU varchar(20) NULL,
    TowarNazwa varchar(250) NULL,
    TowarIlosc decimal(18,3) NULL,
    TowarJednostka varchar(10) NULL,
    TowarWaga decimal(18,3) NULL,
    KomentarzWpr varchar(500) NULL,
    DataAnul datetime NULL,
    KomentarzAnul varchar(500) NULL,
    IdPrzewoznik int NULL,
    IdAdresPrzewoznika int NULL,
    TrNrRej varchar(20) NULL,
    TrNrRejPrzyczepy varchar(20) NULL,
    TrNrZezwoleniaDr varchar(50) NULL,
    TrDokRodzaj varchar(10) NULL,
    TrDokNr varchar(50) NULL,
    TrAdresDostawy int NULL,
    TrDataRozp datetime NULL,
    TrDataZak datetime NULL,
    TrWyjPLMiejsce varchar(100) NULL,
    TrWyjPLNrDrogi varchar(20) NULL,
    TrWyjPKData datetime NULL,
    KomentarzPrz varchar(500) NULL,
    ZamCzyZgodne bit NULL,
    ZamRdNiezgodnosci varchar(100) NULL,
    ZamData datetime NULL,
    KomentarzZam varchar(500) NULL,
    NumerSENT varchar(30) NULL,
    KluczSENTNadawcy varchar(30) NULL,
    KluczSENTOdbiorcy varchar(30) NULL,
    KluczSENTPrzewoznika varchar(30) NULL,
    SyMat varchar(30) NULL,
    WyrCen int NULL,
    SyZak int NULL,
    SyMag int NULL,
    SyDok varchar(10) NULL,
    NrDok bigint NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_PPTransporty PRIMARY KEY (IdTransportu)
)
GO

-- Dokumenty SENT transportu (XML formularza w Dokument); IdDokumentu kolejny w transporcie, NrRefKorelacja wskazuje
-- NrRef dokumentu, na który odpowiada.
CREATE TABLE PPTransportDokumenty (
    IdTransportu int NOT NULL,
    IdDokumentu int NOT NULL,
    NrRef varchar(50) NULL,
    NrRefKorelacja varchar(50) NULL,
    TypDokumentu varchar(20) NULL,
    Dokument varbinary(max) NULL,
    DataWyslania datetime NULL,
    DataOtrzymania datetime NULL,
    CzyBledny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_PPTransportDokumenty PRIMARY KEY (IdTransportu, IdDokumentu)
)
GO
