-- Tabele modułu CRM (CRM.dll) w postaci SQL Servera, którą czyta też SQLite (SqliteDostepBd.NowaBaza /
-- WykonajSkrypt). Kolumny i typy z poleceń klas CRM* (DbType parametrów: AnsiString -> varchar, Int32 -> int,
-- Boolean -> bit).
-- Wiersze zlecenia idą z nim (ON DELETE CASCADE): usunięcie zlecenia (CRMZlecNag.Usun) usuwa tylko nagłówek, a jego
-- pozycje i powiązanie z zamówieniem klienta (CRMZamow_Zlec) znikają z nim; usunięcie pozycji (CRMZlecPoz.Usun,
-- UsunPozycjeWZtki) i jej zmiana w oknie pozycji (usunięta i zapisana na nowo pod tym samym Lp) usuwają tylko pozycję,
-- a wartości jej parametrów (CRMZlecPozWart) i dodatki (CRMZlecPozDodatki) znikają z nią; OK okna zlecenia numeruje
-- pozycje od nowa (CntrlZlecenia.UstawLpPozycji: tylko Lp w CRMZlecPoz), a one idą za nią (ON UPDATE CASCADE).

-- Statusy realizacji zleceń (CRMStatusyRealizacji); CzyMailPrzyStarcie: przy zmianie na ten status trzeba wysłać e-mail.
CREATE TABLE CRMStatusyRealizacji (
    StatusSymbol varchar(10) NOT NULL,
    Nazwa varchar(60) NULL,
    CzyMailPrzyStarcie bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMStatusyRealizacji PRIMARY KEY (StatusSymbol)
)
GO

-- Nazwy statusów w językach (CRMStatusyRealizacjiJez).
CREATE TABLE CRMStatusyRealizacjiJez (
    StatusSymbol varchar(10) NOT NULL,
    Jezyk varchar(10) NOT NULL,
    Nazwa varchar(60) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMStatusyRealizacjiJez PRIMARY KEY (StatusSymbol, Jezyk)
)
GO

-- Statusy operatora (CRMStatusyOperatora): StatusStartowy 1 - z których może zmieniać, 0 - na które może zmienić;
-- brak wierszy danego rodzaju: wszystkie.
CREATE TABLE CRMStatusyOperatora (
    Operat varchar(20) NOT NULL,
    StatusSymbol varchar(10) NOT NULL,
    StatusStartowy bit NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMStatusyOperatora PRIMARY KEY (Operat, StatusSymbol, StatusStartowy)
)
GO

-- Zlecenia (nagłówki), z poleceń klasy CRMZlecNag.
CREATE TABLE CRMZlecNag (
    NrZlec varchar(100) NOT NULL,
    NrZlecNumer bigint NULL,
    KodGrupyProduktow varchar(100) NULL,
    DataZlec datetime NULL,
    DataRealizacji datetime NULL,
    SymbolZaplaty varchar(100) NULL,
    TerminZaplaty datetime NULL,
    Realizuje varchar(100) NULL,
    StatusRealizacji varchar(100) NULL,
    OkresO int NULL,
    ZakladRealiz varchar(100) NULL,
    PlatnikSySlow varchar(100) NULL,
    PlatnikSyKth varchar(100) NULL,
    PlatnikIdMedia varchar(100) NULL,
    PlatnikIdMediaTel varchar(100) NULL,
    Zaplacono bit NULL,
    Uwagi varchar(max) NULL,
    UwagiFakt varchar(max) NULL,
    Zrodlo varchar(100) NULL,
    ZrodloNick varchar(100) NULL,
    OdbiorcaSySlow varchar(100) NULL,
    OdbiorcaSyKth varchar(100) NULL,
    OdbiorcaTypKth char(1) NULL,
    OdbiorcaSyKraj varchar(100) NULL,
    OdbiorcaNaSkrKth varchar(100) NULL,
    OdbiorcaNaKth1 varchar(100) NULL,
    OdbiorcaNaKth2 varchar(100) NULL,
    OdbiorcaNaKth3 varchar(100) NULL,
    OdbiorcaNaKth4 varchar(100) NULL,
    OdbiorcaNaKth5 varchar(100) NULL,
    OdbiorcaNaKth6 varchar(100) NULL,
    OdbiorcaKodPoczt varchar(100) NULL,
    OdbiorcaPoczta varchar(100) NULL,
    OdbiorcaMiejscowosc varchar(100) NULL,
    OdbiorcaUlica varchar(100) NULL,
    OdbiorcaNrDomu varchar(100) NULL,
    OdbiorcaNrLokalu varchar(100) NULL,
    OdbiorcaNIP varchar(100) NULL,
    OdbiorcaTel varchar(100) NULL,
    SyWaluty varchar(100) NULL,
    WartoscZlec decimal(18,2) NULL,
    KategoriaKolor varchar(100) NULL,
    SyJezyka varchar(100) NULL,
    RejestrFaktur varchar(100) NULL,
    MiesiacSprzedazy int NULL,
    NrFaktury int NULL,
    RokSprzedazy int NULL,
    Oper varchar(100) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMZlecNag PRIMARY KEY (NrZlec)
)
GO

-- Słownik kolorów (CRMKolory, numer nadaje baza: @@IDENTITY) i ich nazwy w językach (CRMKoloryJez).
CREATE TABLE CRMKolory (
    Kod int IDENTITY(1,1) NOT NULL,
    Nazwa varchar(60) NULL,
    Atrybut1 char(1) NULL,
    Atrybut2 char(1) NULL,
    Atrybut3 char(1) NULL,
    Atrybut4 char(1) NULL,
    Atrybut5 char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMKolory PRIMARY KEY (Kod)
)
GO

CREATE TABLE CRMKoloryJez (
    Kod int NOT NULL,
    Jezyk varchar(10) NOT NULL,
    Nazwa varchar(60) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMKoloryJez PRIMARY KEY (Kod, Jezyk)
)
GO

-- Grupy kolorów (CRMGrupyKolorow) i kolory w grupach (CRMGrupyKolorow_Kolory).
CREATE TABLE CRMGrupyKolorow (
    Kod varchar(10) NOT NULL,
    Nazwa varchar(60) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMGrupyKolorow PRIMARY KEY (Kod)
)
GO

CREATE TABLE CRMGrupyKolorow_Kolory (
    KodGrupy varchar(10) NOT NULL,
    KodKoloru int NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMGrupyKolorow_Kolory PRIMARY KEY (KodGrupy, KodKoloru)
)
GO

-- Parametry modułu (CRMParGlob).
CREATE TABLE CRMParGlob (
    SyParam varchar(20) NOT NULL,
    LpPrezentacji smallint NULL,
    NaParam varchar(30) NULL,
    WartoscParam varchar(255) NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMParGlob PRIMARY KEY (SyParam)
)
GO

-- Wykaz słowników pomocniczych (CRMWykazSlownikow), ich pozycje (CRMSlowniki) i nazwy pozycji w językach (CRMSlownikiJez).
CREATE TABLE CRMWykazSlownikow (
    KodSlownika varchar(20) NOT NULL,
    Nazwa varchar(60) NULL,
    AutoDopiszNowe bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMWykazSlownikow PRIMARY KEY (KodSlownika)
)
GO

CREATE TABLE CRMSlowniki (
    KodSlownika varchar(20) NOT NULL,
    Kod varchar(20) NOT NULL,
    Nazwa varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMSlowniki PRIMARY KEY (KodSlownika, Kod)
)
GO

CREATE TABLE CRMSlownikiJez (
    KodSlownika varchar(20) NOT NULL,
    Kod varchar(20) NOT NULL,
    Jezyk varchar(10) NOT NULL,
    Nazwa varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMSlownikiJez PRIMARY KEY (KodSlownika, Kod, Jezyk)
)
GO

-- Wzorce e-maili (CRMWzoryMaile), opcjonalnie dla statusu realizacji; numer nadaje baza.
CREATE TABLE CRMWzoryMaile (
    IdWzoru int IDENTITY(1,1) NOT NULL,
    StatusSymbol varchar(10) NULL,
    Temat varchar(255) NULL,
    Tresc varchar(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMWzoryMaile PRIMARY KEY (IdWzoru)
)
GO

-- Załączniki (CRMZalaczniki: wysłane e-maile, do zamówienia lub zlecenia) i ich pliki (CRMZalacznikiPliki).
CREATE TABLE CRMZalaczniki (
    IdZalacznika int IDENTITY(1,1) NOT NULL,
    IdZamow int NULL,
    NrZlec varchar(100) NULL,
    Opis varchar(255) NULL,
    Temat varchar(255) NULL,
    Komentarz varchar(max) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMZalaczniki PRIMARY KEY (IdZalacznika)
)
GO

CREATE TABLE CRMZalacznikiPliki (
    IdZalacznika int NOT NULL,
    Lp int NOT NULL,
    PlikNazwa varchar(255) NULL,
    Plik varbinary(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMZalacznikiPliki PRIMARY KEY (IdZalacznika, Lp)
)
GO

-- Pozycje zleceń (CRMZlecPoz) i wartości parametrów produktu na pozycji (CRMZlecPozWart).
CREATE TABLE CRMZlecPoz (
    NrZlec varchar(100) NOT NULL,
    Lp smallint NOT NULL,
    KodGrupyProduktow varchar(10) NULL,
    KodProduktu varchar(20) NULL,
    Ilosc decimal(18,3) NULL,
    Cena decimal(18,2) NULL,
    CzyCenaBrutto bit NULL,
    OkresOVat smallint NULL,
    PozVat varchar(10) NULL,
    Uwagi varchar(max) NULL,
    Nazwa1 varchar(255) NULL,
    Nazwa2 varchar(255) NULL,
    Nazwa3 varchar(255) NULL,
    Nazwa4 varchar(255) NULL,
    Nazwa5 varchar(255) NULL,
    JednostkaMiary varchar(10) NULL,
    SyDok varchar(10) NULL,
    NrDok int NULL,
    LpDow int NULL,
    RokMELVONIA int NULL,
    MiesMELVONIA int NULL,
    SyZak int NULL,
    WyrCen varchar(20) NULL,
    SyMag int NULL,
    SyMat varchar(40) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMZlecPoz PRIMARY KEY (NrZlec, Lp),
    CONSTRAINT FK_CRMZlecPoz_CRMZlecNag FOREIGN KEY (NrZlec) REFERENCES CRMZlecNag (NrZlec) ON DELETE CASCADE
)
GO

CREATE TABLE CRMZlecPozWart (
    NrZlec varchar(100) NOT NULL,
    Lp smallint NOT NULL,
    KodPar varchar(20) NOT NULL,
    KodGrupyProduktow varchar(10) NULL,
    KodProduktu varchar(20) NULL,
    KodWgSlow varchar(20) NULL,
    Wartosc varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMZlecPozWart PRIMARY KEY (NrZlec, Lp, KodPar),
    CONSTRAINT FK_CRMZlecPozWart_CRMZlecPoz FOREIGN KEY (NrZlec, Lp) REFERENCES CRMZlecPoz (NrZlec, Lp) ON DELETE CASCADE ON UPDATE CASCADE
)
GO

-- Historia zleceń (CRMZlecHistoria): zmiany statusu (TypZmiany 'STATUS') i inne; numer nadaje baza (@@IDENTITY).
CREATE TABLE CRMZlecHistoria (
    Identyfikator int IDENTITY(1,1) NOT NULL,
    NrZlec varchar(100) NULL,
    TypZmiany varchar(20) NULL,
    Opis varchar(2000) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMZlecHistoria PRIMARY KEY (Identyfikator)
)
GO

-- Grupy produktów (CRMGrupyProduktow), produkty (CRMProdukty, stawka VAT z XTabVat okresu OkresOVat) i ich nazwy w językach (CRMProduktyJez).
CREATE TABLE CRMGrupyProduktow (
    Kod varchar(10) NOT NULL,
    KodNum int NULL,
    Nazwa varchar(60) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMGrupyProduktow PRIMARY KEY (Kod)
)
GO

CREATE TABLE CRMProdukty (
    KodGrupy varchar(10) NOT NULL,
    KodProduktu varchar(20) NOT NULL,
    Nazwa varchar(100) NULL,
    JednMiary varchar(10) NULL,
    OkresOVat smallint NULL,
    PozVat varchar(10) NULL,
    SWW varchar(20) NULL,
    WyliczCene bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMProdukty PRIMARY KEY (KodGrupy, KodProduktu)
)
GO

CREATE TABLE CRMProduktyJez (
    KodGrupy varchar(10) NOT NULL,
    KodProduktu varchar(20) NOT NULL,
    Jezyk varchar(10) NOT NULL,
    Nazwa varchar(100) NULL,
    JednMiary varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMProduktyJez PRIMARY KEY (KodGrupy, KodProduktu, Jezyk)
)
GO

-- Dodatki (koszty dodatkowe) pozycji zleceń (CRMZlecPozDodatki): kolejne NrKol pozycji NrZlec/Lp.
CREATE TABLE CRMZlecPozDodatki (
    NrZlec varchar(100) NOT NULL,
    Lp smallint NOT NULL,
    NrKol int NOT NULL,
    KodSlownika varchar(20) NULL,
    KodWgSlow varchar(20) NULL,
    Pozycja varchar(255) NULL,
    CenaProcent decimal(18,2) NULL,
    CenaProcTyp char(1) NULL,
    OkresOVat smallint NULL,
    PozVat varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMZlecPozDodatki PRIMARY KEY (NrZlec, Lp, NrKol),
    CONSTRAINT FK_CRMZlecPozDodatki_CRMZlecPoz FOREIGN KEY (NrZlec, Lp) REFERENCES CRMZlecPoz (NrZlec, Lp) ON DELETE CASCADE ON UPDATE CASCADE
)
GO

-- Zamówienia klientów (CRMZamow, numer nadaje baza: @@IDENTITY) i ich zlecenia (CRMZamow_Zlec).
CREATE TABLE CRMZamow (
    IdZamow int IDENTITY(1,1) NOT NULL,
    NrZamowNumer int NULL,
    NrZamowKth varchar(100) NULL,
    SySlow varchar(100) NULL,
    SyKth varchar(100) NULL,
    KthIdMedia varchar(100) NULL,
    KthIdMediaTel varchar(100) NULL,
    Opis varchar(max) NULL,
    DataZamow datetime NULL,
    TerminZamow datetime NULL,
    OdbiorcaSySlow varchar(100) NULL,
    OdbiorcaSyKth varchar(100) NULL,
    OdbiorcaTypKth char(1) NULL,
    OdbiorcaSyKraj varchar(100) NULL,
    OdbiorcaNaSkrKth varchar(100) NULL,
    OdbiorcaNaKth1 varchar(100) NULL,
    OdbiorcaNaKth2 varchar(100) NULL,
    OdbiorcaNaKth3 varchar(100) NULL,
    OdbiorcaNaKth4 varchar(100) NULL,
    OdbiorcaNaKth5 varchar(100) NULL,
    OdbiorcaNaKth6 varchar(100) NULL,
    OdbiorcaKodPoczt varchar(100) NULL,
    OdbiorcaPoczta varchar(100) NULL,
    OdbiorcaMiejscowosc varchar(100) NULL,
    OdbiorcaUlica varchar(100) NULL,
    OdbiorcaNrDomu varchar(100) NULL,
    OdbiorcaNrLokalu varchar(100) NULL,
    OdbiorcaNIP varchar(100) NULL,
    OdbiorcaTel varchar(100) NULL,
    Zlecil varchar(100) NULL,
    Realizuje varchar(100) NULL,
    Zakonczona bit NULL,
    OkresO int NULL,
    ZakladRealiz varchar(100) NULL,
    SyJezyka varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMZamow PRIMARY KEY (IdZamow)
)
GO

CREATE TABLE CRMZamow_Zlec (
    IdZamow int NOT NULL,
    NrZlec varchar(100) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMZamow_Zlec PRIMARY KEY (IdZamow, NrZlec),
    CONSTRAINT FK_CRMZamow_Zlec_CRMZlecNag FOREIGN KEY (NrZlec) REFERENCES CRMZlecNag (NrZlec) ON DELETE CASCADE
)
GO

-- Parametry produktów (CRMProduktyPar: wprowadzane, słownikowe, obliczane z wyrażenia) i ich nazwy w językach.
CREATE TABLE CRMProduktyPar (
    KodGrupy varchar(10) NOT NULL,
    KodProduktu varchar(20) NOT NULL,
    Kod varchar(20) NOT NULL,
    LpPrezentacji int NULL,
    Nazwa varchar(100) NULL,
    Typ char(1) NULL,
    KodSlownika varchar(20) NULL,
    Wyrazenie varchar(2000) NULL,
    TypWartosci char(1) NULL,
    Precyzja smallint NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMProduktyPar PRIMARY KEY (KodGrupy, KodProduktu, Kod)
)
GO

CREATE TABLE CRMProduktyParJez (
    KodGrupy varchar(10) NOT NULL,
    KodProduktu varchar(20) NOT NULL,
    Kod varchar(20) NOT NULL,
    Jezyk varchar(10) NOT NULL,
    Nazwa varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMProduktyParJez PRIMARY KEY (KodGrupy, KodProduktu, Kod, Jezyk)
)
GO

-- Tabela cen (CRMTabelaCen): cena cennika Kod w walucie od daty, wg rozmiarów L1, L2 albo pozycji słownika T.
CREATE TABLE CRMTabelaCen (
    Kod varchar(20) NOT NULL,
    DataOd datetime NOT NULL,
    Waluta varchar(10) NOT NULL,
    L1 decimal(12,5) NOT NULL,
    L2 decimal(12,5) NOT NULL,
    T varchar(20) NOT NULL,
    Cena decimal(14,5) NULL,
    CenaBrutto bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_CRMTabelaCen PRIMARY KEY (Kod, DataOd, Waluta, L1, L2, T)
)
GO

-- Parametry modułu CRM, które program czyta bez sprawdzenia, czy są w bazie (CRMParGlob.DajObiekt(...).wartoscParam),
-- a których żadna jego funkcja nie dopisuje (okno "CRM: Parametry" zmienia tylko wartości): dane instalacji.
-- FORMATZLECENIA (FrmZleceniaDM, CRMZlecNag.DajNrZlecNumer): 0 = numer zlecenia nadawany RRMM, grupa produktów, kolejny w miesiącu.
-- STATUSSPRTERMWYS (CntrlZlecenia.SprTermRealizacji): statusy rozdzielone '|', po których zmianie sprawdzany jest termin
-- wysyłki innych zleceń tego samego zamówienia; pusty = żaden.
-- FORMATZAMOWIENIA (CRMZamow.DajNrZamowNumer): 0 = nasz numer zamówienia kontrahenta nadawany RRMM, kolejny w miesiącu.
-- ZAMTERMIN (FrmZamowDM): liczba dni od dziś do domyślnego terminu realizacji nowego zamówienia kontrahenta; pusty = bez terminu.
-- SLOWZRODLAZLECEN (FrmZleceniaDM, CntrlZlecenia.DajZrodlaZlecen): kod słownika źródeł zleceń w wykazie słowników CRM (ZZ).
INSERT INTO CRMParGlob (SyParam, LpPrezentacji, NaParam, WartoscParam, Oper, DataCzas) VALUES ('FORMATZLECENIA', 1, 'Format numeru zlecenia', '0', 'INFRA', '2024-01-01')
GO
INSERT INTO CRMParGlob (SyParam, LpPrezentacji, NaParam, WartoscParam, Oper, DataCzas) VALUES ('STATUSSPRTERMWYS', 2, 'Statusy spr. terminu wysyłki', '', 'INFRA', '2024-01-01')
GO
INSERT INTO CRMParGlob (SyParam, LpPrezentacji, NaParam, WartoscParam, Oper, DataCzas) VALUES ('FORMATZAMOWIENIA', 3, 'Format numeru zamówienia', '0', 'INFRA', '2024-01-01')
GO
INSERT INTO CRMParGlob (SyParam, LpPrezentacji, NaParam, WartoscParam, Oper, DataCzas) VALUES ('ZAMTERMIN', 4, 'Termin realizacji zamówienia (dni)', '', 'INFRA', '2024-01-01')
GO
INSERT INTO CRMParGlob (SyParam, LpPrezentacji, NaParam, WartoscParam, Oper, DataCzas) VALUES ('SLOWZRODLAZLECEN', 5, 'Słownik źródeł zleceń', 'ZZ', 'INFRA', '2024-01-01')
GO

-- Dane instalacyjne: wydruki, które moduł otwiera oknem wydruku Wydruki.dll (FrmWyborUstawien, FrmWydruk), w wykazie
-- wydruków po polsku (tabele wydruków w 010_Wydruki/schema.sql); klucz uprawnienia to prawo funkcji, która je otwiera.
INSERT INTO XWydrukiWykJez (SyJezyka, SymbolModulu, SymbolWydruku, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy, OperZaloz, DataCzasZaloz, Oper, DataCzas) VALUES
('PL', 'CRM', 'CRM-ZLECENIA-01', '1.0', 'Zestawienie zleceń', '', '', '', 'Zestawienie zleceń', 0, 0, '', 'CRM-ZLECENIA-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
