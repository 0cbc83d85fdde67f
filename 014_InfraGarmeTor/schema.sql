-- Tabele GarmeTor.dll w postaci SQL Servera, którą czyta też SQLite (SqliteDostepBd.NowaBaza / WykonajSkrypt).

-- ===== Podfoldery src/ (XKP, XKPSlowniki, ...): kolumny i typy z poleceń klas dziedzinowych
-- (KPSlKalen, KPKalenNorRok, KPKalenNorOkres, KPKalenDaty, XSwieta, XSlSkPl, KPSlTypSkPl, KPSlKlZal,
-- KPOpisKlZal, KPLimity*, KPStaz*, KPParGlob, Person) i z ich DataSetów (KPKALENDDataSet,
-- KPSKLPLDataSet, KPSLSTAZDataSet).

-- Kalendarze płac; numer nadaje KPSlKalen.Dopisz (MAX + 1).
CREATE TABLE KPSlKalen (
    NrKal smallint NOT NULL,
    Wzor bit NULL,
    NazwaSkr varchar(40) NULL,
    SystemCzasuPracy char(1) NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlKalen PRIMARY KEY (NrKal)
)
GO

-- Normy roczne kalendarza (okres rozliczeniowy, normy dobowe i tygodniowe, odpoczynek, cykl).
CREATE TABLE KPKalenNorRok (
    NrKal smallint NOT NULL,
    Rok smallint NOT NULL,
    DlugoscOkresuRoz smallint NULL,
    JednOkresuRoz char(1) NULL,
    SrNorDobPelnyWym decimal(4,2) NULL,
    SrNorTygPelnyWym decimal(4,2) NULL,
    MaxNorDobPelnyWym decimal(4,2) NULL,
    MaxNorTygPelnyWym decimal(4,2) NULL,
    OdpoczynekDob decimal(4,2) NULL,
    OdpoczynekTyg decimal(4,2) NULL,
    WolnyDT smallint NULL,
    CyklDniRob smallint NULL,
    CyklDniWolne smallint NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKalenNorRok PRIMARY KEY (NrKal, Rok)
)
GO

-- Okresy norm kalendarza w roku (godziny zmian, normy dobowe dni tygodnia ND1..ND7).
CREATE TABLE KPKalenNorOkres (
    NrKal smallint NOT NULL,
    Rok smallint NOT NULL,
    OkresNormy smallint NOT NULL,
    OkresNOd datetime NULL,
    OkresNDo datetime NULL,
    CzyNDPodstawowa bit NULL,
    IlGodzPrzerw decimal(4,2) NULL,
    GRoz1Zm datetime NULL,
    GRoz2Zm datetime NULL,
    GRoz3Zm datetime NULL,
    GrozNoc datetime NULL,
    ND1 decimal(4,2) NULL,
    ND2 decimal(4,2) NULL,
    ND3 decimal(4,2) NULL,
    ND4 decimal(4,2) NULL,
    ND5 decimal(4,2) NULL,
    ND6 decimal(4,2) NULL,
    ND7 decimal(4,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKalenNorOkres PRIMARY KEY (NrKal, Rok, OkresNormy)
)
GO

-- Dni kalendarza: rodzaj dnia i godziny nominalne (godziny.minuty), także wg normy.
CREATE TABLE KPKalenDaty (
    NrKal smallint NOT NULL,
    DataDD datetime NOT NULL,
    OkresR smallint NULL,
    RodzajDnia varchar(2) NULL,
    GodzNom decimal(4,2) NULL,
    RodzajDniaNorma varchar(2) NULL,
    GodzNomNorma decimal(4,2) NULL,
    NrwCyklu smallint NULL,
    TypZapisu char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPKalenDaty PRIMARY KEY (NrKal, DataDD)
)
GO

-- Święta (stałe SS, ruchome SR, branżowe SB); DataOK - data sprawdzona.
CREATE TABLE XSwieta (
    DataDD datetime NOT NULL,
    NazwaSwieta varchar(60) NULL,
    RodzajSwieta varchar(2) NULL,
    ObnizaWymCZP bit NULL,
    DataOK bit NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSwieta PRIMARY KEY (DataDD)
)
GO

-- Składniki płac (słownik SySlowSkPl).
CREATE TABLE XSlSkPl (
    KodSkl varchar(10) NOT NULL,
    SySlowSkPl char(3) NOT NULL,
    NazwaSkr varchar(60) NULL,
    NazwaDoPaska varchar(30) NULL,
    RodzajMiaryEw char(1) NULL,
    TypSkPl varchar(10) NULL,
    Kod1 char(1) NULL,
    DrukAngaz bit NULL,
    WylacznoscKadr bit NULL,
    PisacSlownie bit NULL,
    SyWaluty varchar(3) NULL,
    KolejnoscOblicz smallint NULL,
    KolejnoscPotrac smallint NULL,
    KolumnaPaska char(1) NULL,
    SposKorektyTerU char(1) NULL,
    Cykl char(1) NULL,
    ZaliczacSwieta bit NULL,
    ZawieszaUmowe bit NULL,
    ObnizaWymCzP bit NULL,
    MetodaZaokr char(1) NULL,
    Dokladnosc decimal(10,4) NULL,
    NrTablicyKP smallint NULL,
    KodZusP varchar(10) NULL,
    KodZusPKorekta varchar(10) NULL,
    KodZusP3 varchar(10) NULL,
    KodPrzych varchar(10) NULL,
    DataWaznosci datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlSkPl PRIMARY KEY (KodSkl, SySlowSkPl)
)
GO

-- Typy składników płac.
CREATE TABLE KPSlTypSkPl (
    SySlowSkPl char(3) NOT NULL,
    TypSkPl varchar(10) NOT NULL,
    NazwaSkr varchar(60) NULL,
    ZaliczacSwieta bit NULL,
    NrTablicyKP smallint NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlTypSkPl PRIMARY KEY (SySlowSkPl, TypSkPl)
)
GO

-- Klucze zaliczenia i ich opis (składniki klucza).
CREATE TABLE KPSlKlZal (
    KodKlucza varchar(10) NOT NULL,
    NazwaSkr varchar(60) NULL,
    Prywatny bit NULL,
    NrTablicyKP smallint NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPSlKlZal PRIMARY KEY (KodKlucza)
)
GO

CREATE TABLE KPOpisKlZal (
    KodKlucza varchar(10) NOT NULL,
    KodSkl varchar(10) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPOpisKlZal PRIMARY KEY (KodKlucza, KodSkl)
)
GO

-- Tabele limitów i wskaźników: nagłówki, wartości miesięczne i roczne wg daty zmiany.
CREATE TABLE KPLimityNaglowki (
    NrTablicyKP smallint NOT NULL,
    NazwaSkr varchar(60) NULL,
    Kalendarzowo bit NULL,
    RazyEtat bit NULL,
    CzyKategorie bit NULL,
    CzyProgresja bit NULL,
    Opis255 varchar(255) NULL,
    NazwaKryteriumProgresji varchar(60) NULL,
    TypWielkościWyniku char(1) NULL,
    NazwaWielkościWyniku varchar(60) NULL,
    SposobObliczaniaStpyProgresji char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPLimityNaglowki PRIMARY KEY (NrTablicyKP)
)
GO

CREATE TABLE KPLimityMc (
    NrTablicyKP smallint NOT NULL,
    DataZmiany datetime NOT NULL,
    Lp smallint NOT NULL,
    CzyPrzedzial bit NULL,
    Kateg varchar(10) NULL,
    Stopa decimal(12,4) NULL,
    MinMc decimal(14,2) NULL,
    MaxMc decimal(14,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPLimityMc PRIMARY KEY (NrTablicyKP, DataZmiany, Lp)
)
GO

CREATE TABLE KPLimityRok (
    NrTablicyKP smallint NOT NULL,
    DataZmiany datetime NOT NULL,
    Lp smallint NOT NULL,
    CzyPrzedzial bit NULL,
    Kateg varchar(10) NULL,
    Stopa decimal(12,4) NULL,
    MinRok decimal(14,2) NULL,
    MaxRok decimal(14,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPLimityRok PRIMARY KEY (NrTablicyKP, DataZmiany, Lp)
)
GO

-- Rodzaje stażu, składniki odliczane od stażu i tabele wymiarów wg stażu.
CREATE TABLE KPStazNaglowki (
    RodzStazu smallint NOT NULL,
    NazwaSkr varchar(60) NULL,
    Kalendarzowo bit NULL,
    RazyEtat bit NULL,
    ProporcjaPelnyMcZatrud bit NULL,
    SyJeWymiaru varchar(2) NULL,
    DzienObliczWymiaruPlace char(1) NULL,
    RodzStazPowiazany smallint NULL,
    KodSkl varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPStazNaglowki PRIMARY KEY (RodzStazu)
)
GO

CREATE TABLE KPStazKluczOdlicz (
    RodzStazu smallint NOT NULL,
    KodSkl varchar(10) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPStazKluczOdlicz PRIMARY KEY (RodzStazu, KodSkl)
)
GO

CREATE TABLE KPStazTWymiary (
    RodzStazu smallint NOT NULL,
    NrTablicySt smallint NOT NULL,
    DataZmiany datetime NOT NULL,
    StazMin decimal(10,2) NOT NULL,
    StazMax decimal(10,2) NULL,
    NazwaTablicySt varchar(60) NULL,
    Wymiar decimal(10,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPStazTWymiary PRIMARY KEY (RodzStazu, NrTablicySt, DataZmiany, StazMin)
)
GO

-- Parametry globalne kadr i płac (ParametryKP czyta je przez DSXParGlob).
CREATE TABLE KPParGlob (
    OkresO int NOT NULL,
    SyParam varchar(20) NOT NULL,
    Typ char(1) NULL,
    NaParam varchar(100) NULL,
    SyGrupy varchar(20) NULL,
    NaGrupy varchar(100) NULL,
    TekstParam varchar(255) NULL,
    DodOpisParam varchar(255) NULL,
    TabelaListaWartosci varchar(100) NULL,
    Status varchar(2) NULL,
    Aktywna bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPParGlob PRIMARY KEY (OkresO, SyParam)
)
GO

-- Tabele limitów w wersji 2 (pasma LimitOd-LimitDo z wynikiem i ulgą; okres 'M' miesięczny, 'R' roczny).
CREATE TABLE KPLimityV2 (
    NrTablicyKP smallint NOT NULL,
    OkresLimitu char(1) NOT NULL,
    DataZmiany datetime NOT NULL,
    Lp smallint NOT NULL,
    CzyPrzedzial bit NULL,
    Kateg varchar(10) NULL,
    Stopa decimal(12,4) NULL,
    LimitOd decimal(14,2) NULL,
    LimitDo decimal(14,2) NULL,
    WynikLimitOd decimal(14,2) NULL,
    WynikLimitDo decimal(14,2) NULL,
    UlgaLimitOd decimal(14,2) NULL,
    UlgaLimitDo decimal(14,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_KPLimityV2 PRIMARY KEY (NrTablicyKP, OkresLimitu, DataZmiany, Lp)
)
GO

-- Parametry globalne (XParGlob) okresu; otwarcie okresu GarmeTor przenosi brakujące z poprzedniego.
CREATE TABLE XParGlob (
    OkresO smallint NOT NULL,
    SyParam varchar(20) NOT NULL,
    Typ char(1) NULL,
    NaParam varchar(100) NULL,
    SyGrupy varchar(20) NULL,
    NaGrupy varchar(100) NULL,
    TekstParam varchar(255) NULL,
    DodOpisParam varchar(255) NULL,
    Status varchar(1) NULL,
    Aktywna bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XParGlob PRIMARY KEY (OkresO, SyParam)
)
GO

-- ===== Słowniki ogólne (gtok): kolumny i typy z poleceń klas dziedzinowych XGrNotatek, MailAccount,
-- XPanstwa, CurrencyList, XSZlecGrupy, XSlWoj, XSlPow, XSlGmin, XSlOdsetek, XSlPrzedmUC, XSlowPom,
-- XSlowPomPozycje, XTabKursowBanki i XWzoryMaile (XJezyki jest w 010_Wydruki/schema.sql).

-- Grupy notatek.
CREATE TABLE XGrNotatek (
    GrNotatek varchar(10) NOT NULL,
    NaGrNotatek varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XGrNotatek PRIMARY KEY (GrNotatek)
)
GO

-- Nasze konta pocztowe; numer nadaje baza (MailAccount.Dopisz czyta @@IDENTITY), jedno konto domyślne.
CREATE TABLE XNaszaPoczta (
    IdPoczty int IDENTITY(1,1) NOT NULL,
    ServerSMTP varchar(100) NULL,
    PortSMTP int NULL,
    ServerPOP3 varchar(100) NULL,
    PortPOP3 int NULL,
    UserLogin varchar(100) NULL,
    UserPassword varchar(100) NULL,
    AdresMail varchar(100) NULL,
    PolaczenieSSL bit NULL,
    Domyslny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XNaszaPoczta PRIMARY KEY (IdPoczty)
)
GO

-- Konto pocztowe, z którego ostatnio pisano do kontrahenta (XNaszaPoczta_XSlKth, okno e-maila CRM).
CREATE TABLE XNaszaPoczta_XSlKth (
    IdPoczty int NOT NULL,
    SySlow varchar(3) NOT NULL,
    SyKth varchar(20) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XNaszaPoczta_XSlKth PRIMARY KEY (SySlow, SyKth)
)
GO

-- Media kontrahentów i innych kartotek (XMedia): telefony, e-maile (GrMedia 40EMAIL), ...; klucz SySlow, SyKlucz, IdMedia.
CREATE TABLE XMedia (
    SySlow varchar(3) NOT NULL,
    SyKlucz varchar(20) NOT NULL,
    IdMedia varchar(20) NOT NULL,
    SyMedia varchar(10) NULL,
    KategoriaM varchar(10) NULL,
    GrMedia varchar(10) NULL,
    NaMedia varchar(60) NULL,
    Stanowisko varchar(60) NULL,
    Nazwisko varchar(60) NULL,
    Imie varchar(60) NULL,
    Zawartosc varchar(255) NULL,
    Poufny bit NULL,
    SyKth varchar(20) NULL,
    NrBanku varchar(20) NULL,
    SyPodm varchar(20) NULL,
    NrEwid int NULL,
    NrUS varchar(20) NULL,
    Opis varchar(255) NULL,
    OperPoufny varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XMedia PRIMARY KEY (SySlow, SyKlucz, IdMedia)
)
GO

-- Wykaz walut (CurrencyList); słownik państw wskazuje walutę kraju.
CREATE TABLE XWykazWalut (
    SyWaluty varchar(3) NOT NULL,
    NaWaluty varchar(50) NULL,
    JePrzelicz smallint NULL,
    ISO smallint NULL,
    Aktywny bit NULL,
    Status char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XWykazWalut PRIMARY KEY (SyWaluty)
)
GO

-- Nominały waluty (XWalutyNominaly; okno nominałów waluty, sorty pieniężne listy płac kpnet).
CREATE TABLE XWalutyNominaly (
    SyWaluty varchar(3) NOT NULL,
    Nominal decimal(10, 2) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XWalutyNominaly PRIMARY KEY (SyWaluty, Nominal)
)
GO

-- Państwa (symbol, nazwy polska i angielska, przynależność do UE/WTO/EFTA, kod ISO, waluta).
CREATE TABLE XPanstwa (
    SyKraj varchar(3) NOT NULL,
    NaPL varchar(60) NULL,
    NaAng varchar(60) NULL,
    Kontynent varchar(30) NULL,
    CzyUE bit NULL,
    Status char(1) NULL,
    Aktywne bit NULL,
    SyWaluty varchar(3) NULL,
    WTO bit NULL,
    EFTA bit NULL,
    LDC bit NULL,
    DEV bit NULL,
    ISO smallint NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XPanstwa PRIMARY KEY (SyKraj)
)
GO

-- Grupy zleceń produkcyjnych w okresie obrachunkowym.
CREATE TABLE XSZlecGrupy (
    OkresO smallint NOT NULL,
    SyGrZlec varchar(10) NOT NULL,
    NaGrZlec varchar(60) NULL,
    Opis varchar(255) NULL,
    Aktywna bit NULL,
    Status char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSZlecGrupy PRIMARY KEY (OkresO, SyGrZlec)
)
GO

-- Województwa; KodGus to 2 pierwsze znaki kodów GUS powiatów (4 znaki) i gmin (7 znaków).
CREATE TABLE XSlWoj (
    SyWoj varchar(3) NOT NULL,
    NWojew varchar(40) NULL,
    Status char(1) NULL,
    KodGus varchar(2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlWoj PRIMARY KEY (SyWoj)
)
GO

-- Powiaty; numer nadaje XSlPow.DajNumerKolejny (MAX + 1).
CREATE TABLE XSlPow (
    LpPow smallint NOT NULL,
    NPowiat varchar(40) NULL,
    SyWoj varchar(3) NULL,
    Status char(1) NULL,
    KodGus varchar(4) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlPow PRIMARY KEY (LpPow)
)
GO

-- Gminy; numer nadaje XSlGmin.DajNumerKolejny (MAX + 1), 7. znak KodGus to rodzaj gminy.
CREATE TABLE XSlGmin (
    LpGmina smallint NOT NULL,
    NGmina varchar(40) NULL,
    Status char(1) NULL,
    LpPow smallint NULL,
    KodGus varchar(7) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlGmin PRIMARY KEY (LpGmina)
)
GO

-- Stawki odsetek (rodzaj P/O/U/M/W/H), obowiązujące od DataOd.
CREATE TABLE XSlOdsetek (
    RodzajStawek char(1) NOT NULL,
    DataOd datetime NOT NULL,
    NrKol smallint NOT NULL,
    SySlow varchar(20) NULL,
    SyKth varchar(20) NULL,
    NrEwid int NULL,
    Opis varchar(255) NULL,
    Aktywne bit NULL,
    Domyslne bit NULL,
    Stawka decimal(9,4) NULL,
    ProgOd decimal(14,2) NULL,
    ZaokrOdsetek smallint NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlOdsetek PRIMARY KEY (RodzajStawek, DataOd, NrKol)
)
GO

-- Przedmioty umów cywilnoprawnych; numer nadaje XSlPrzedmUC.DajNrKolejny (MAX + 1).
CREATE TABLE XSlPrzedmUC (
    Lp int NOT NULL,
    PrzedmUC varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlPrzedmUC PRIMARY KEY (Lp)
)
GO

-- Słowniki pomocnicze modułów i ich pozycje.
CREATE TABLE XSlowPom (
    Modul varchar(10) NOT NULL,
    KodSlownika varchar(10) NOT NULL,
    Slownik varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlowPom PRIMARY KEY (Modul, KodSlownika)
)
GO

CREATE TABLE XSlowPomPozycje (
    Modul varchar(10) NOT NULL,
    KodSlownika varchar(10) NOT NULL,
    KodPozycji varchar(20) NOT NULL,
    Pozycja varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlowPomPozycje PRIMARY KEY (Modul, KodSlownika, KodPozycji)
)
GO

-- Tabele kursów banków w okresie (rodzaj 1 kupna/sprzedaży, 2 średnie NBP, 3 celne), kod dostępu do transmisji.
CREATE TABLE XTabKursowBanki (
    OkresO smallint NOT NULL,
    TKursuBank varchar(10) NOT NULL,
    RodzTab char(1) NULL,
    KodDostepu varchar(50) NULL,
    BankNazwa varchar(100) NULL,
    DataCzasTran datetime NULL,
    OperTran varchar(20) NULL,
    StatusTran char(1) NULL,
    Http varchar(255) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XTabKursowBanki PRIMARY KEY (OkresO, TKursuBank)
)
GO

-- Wzorce e-maili modułów i funkcji; numer nadaje baza (XWzoryMaile.Dopisz czyta @@IDENTITY).
CREATE TABLE XWzoryMaile (
    IdWzoru int IDENTITY(1,1) NOT NULL,
    Modul varchar(10) NULL,
    Funkcja varchar(10) NULL,
    Temat varchar(255) NULL,
    Tresc varchar(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XWzoryMaile PRIMARY KEY (IdWzoru)
)
GO

-- ===== zlec: kursy walut, zlecenia produkcyjne, urzędy skarbowe, ograniczenia operatorów (klasy XTabKursowWalut,
-- XSZlec, WorkOrderExecution, XSZlecMat, TaxOffice, XSlUSKontaB, XSlowOperator).

-- Kursy walut tabeli banku (XTabKursowBanki) od dnia DataObOd (tabele celne - do DataObDo); kupna/sprzedaży
-- albo średni, zależnie od rodzaju tabeli banku.
CREATE TABLE XTabKursowWalut (
    OkresO smallint NOT NULL,
    TKursuBank varchar(10) NOT NULL,
    SyWaluty varchar(3) NOT NULL,
    DataObOd datetime NOT NULL,
    DataObDo datetime NULL,
    NrTabeli varchar(20) NULL,
    KursKupno decimal(12,4) NULL,
    KursSprzedaz decimal(12,4) NULL,
    KursSredni decimal(12,4) NULL,
    RodzajAkt char(1) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XTabKursowWalut PRIMARY KEY (OkresO, TKursuBank, SyWaluty, DataObOd)
)
GO

-- ===== Kontrahenci (hub): nagłówki słowników, kontrahenci i ich adresy, formy prawne, miejscowości,
-- banki, grupy kontrahentów, tablice konwersji obiekty - konto; kolumny i typy z poleceń klas
-- dziedzinowych (DictionaryHeader, Counterparty, XSlKthKoresp, XSlKthInfo, XFormyPrawne, XSlMiast,
-- XSlBank, CustomerGroupHeader, XGrSyKth, XGrKthNagJez, XTabKonwWyk, XTabKonwSymbole) i DataSetów.

-- Nagłówki słowników (ewidencji); Kategoria 'K' to słowniki kontrahentów.
CREATE TABLE XNagObEw (
    SySlow varchar(3) NOT NULL,
    Kategoria char(1) NULL,
    CechaKat char(1) NULL,
    LpPrezentacji smallint NULL,
    NzSlow varchar(60) NULL,
    KlasaDanych varchar(60) NULL,
    NzKlasyDanych varchar(60) NULL,
    TypSymb char(1) NULL,
    DlSymbInst smallint NULL,
    DlSymbUzyt smallint NULL,
    CzySymbWgStrukt bit NULL,
    Opis varchar(255) NULL,
    ZakresOd varchar(20) NULL,
    ZakresDo varchar(20) NULL,
    NrAuto bit NULL,
    PodzOkresy bit NULL,
    Tabela varchar(30) NULL,
    SymbolModulu varchar(10) NULL,
    Akceptacja bit NULL,
    OperA varchar(20) NULL,
    DataCzasA datetime NULL,
    Obraz varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    KonstrukcjaWykazu char(1) NULL,
    UdostepnioneFK bit NULL,
    CONSTRAINT PK_XNagObEw PRIMARY KEY (SySlow)
)
GO

-- Kontrahenci; NIPKlucz to NIP bez kresek (szukanie po NIP). Nazwy i NIP puste, nie NULL, gdy nie podane: katalog
-- kontrahentów (Counterparty.DajWszystkoJakoKontrahent) czyta je jako tekst i skleja NaKth1..6.
CREATE TABLE XSlKth (
    SySlow varchar(3) NOT NULL,
    SyKth varchar(20) NOT NULL,
    TypKth char(1) NULL,
    SyKraj varchar(3) NULL,
    NaSkrKth varchar(40) NULL DEFAULT '',
    NaKth1 varchar(60) NULL DEFAULT '',
    NaKth2 varchar(60) NULL DEFAULT '',
    NaKth3 varchar(60) NULL DEFAULT '',
    NaKth4 varchar(60) NULL DEFAULT '',
    NaKth5 varchar(60) NULL DEFAULT '',
    NaKth6 varchar(60) NULL DEFAULT '',
    KodPoczt varchar(10) NULL,
    IdPocztaMiejsc smallint NULL,
    IdMiejscowosc smallint NULL,
    Ulica varchar(60) NULL,
    NrDomu varchar(10) NULL,
    NrLokalu varchar(10) NULL,
    SyFormyPraw varchar(5) NULL,
    PlaciVAT bit NULL,
    NIP varchar(20) NULL DEFAULT '',
    NIPKlucz varchar(20) NULL,
    NIPUE varchar(20) NULL,
    Pesel varchar(11) NULL,
    Regon varchar(14) NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlKth PRIMARY KEY (SySlow, SyKth)
)
GO

-- Adresy korespondencyjne kontrahentów (NrKol kolejny w kontrahencie, jeden Domyslny).
CREATE TABLE XSlKthKoresp (
    SySlow varchar(3) NOT NULL,
    SyKth varchar(20) NOT NULL,
    NrKol smallint NOT NULL,
    SyKraj varchar(3) NULL,
    NaSkrKth varchar(40) NULL,
    NaKth1 varchar(60) NULL,
    Nakth2 varchar(60) NULL,
    NaKth3 varchar(60) NULL,
    NaKth4 varchar(60) NULL,
    NaKth5 varchar(60) NULL,
    NaKth6 varchar(60) NULL,
    KodPoczt varchar(10) NULL,
    IdPocztaMiejsc smallint NULL,
    IdMiejscowosc smallint NULL,
    Ulica varchar(60) NULL,
    NrDomu varchar(10) NULL,
    NrLokalu varchar(10) NULL,
    Domyslny bit NULL,
    Grupa varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlKthKoresp PRIMARY KEY (SySlow, SyKth, NrKol)
)
GO

-- Informacje dodatkowe kontrahentów.
CREATE TABLE XSlKthInfo (
    SySlow varchar(3) NOT NULL,
    SyKth varchar(20) NOT NULL,
    SyInfo varchar(20) NOT NULL,
    Tabela varchar(30) NULL,
    GrupaInfo varchar(20) NULL,
    Info1War varchar(255) NULL,
    Info2War varchar(255) NULL,
    Opis varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlKthInfo PRIMARY KEY (SySlow, SyKth, SyInfo)
)
GO

-- Definicje informacji dodatkowych tabel (XInfoInstal): nazwa informacji i nazwy jej dwóch wartości; metryczka
-- kontrahenta bierze z nich nazwy jego informacji (XSlKthInfo).
CREATE TABLE XInfoInstal (
    Tabela varchar(30) NOT NULL,
    SyInfo varchar(20) NOT NULL,
    NaInfo varchar(60) NULL,
    GrupaInfo varchar(20) NULL,
    Info1Nazwa varchar(60) NULL,
    Info1War varchar(255) NULL,
    Info2Nazwa varchar(60) NULL,
    Info2War varchar(255) NULL,
    Opis varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XInfoInstal PRIMARY KEY (Tabela, SyInfo)
)
GO

-- Notatki kontrahentów (i innych kluczy słowników) w grupach notatek XGrNotatek, poufne widoczne tylko dla OperPoufny.
CREATE TABLE XNotatnik (
    SySlow varchar(10) NOT NULL,
    SyKlucz varchar(20) NOT NULL,
    SyNotatki varchar(20) NOT NULL,
    GrNotatek varchar(10) NULL,
    Notatka1 varchar(255) NULL,
    Notatka2 varchar(255) NULL,
    Notatka3 varchar(255) NULL,
    Poufna bit NULL,
    Aktywna bit NULL,
    SyKth varchar(20) NULL,
    SyPodm varchar(20) NULL,
    NrEwid int NULL,
    NrBanku varchar(20) NULL,
    NrUS varchar(10) NULL,
    OperPoufny varchar(20) NULL,
    DataOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XNotatnik PRIMARY KEY (SySlow, SyKlucz, SyNotatki)
)
GO

-- Formy prawne kontrahentów.
CREATE TABLE XFormyPrawne (
    SyFormyPraw varchar(5) NOT NULL,
    NrKol int NULL,
    Nazwa varchar(60) NULL,
    OsobaPrawna bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XFormyPrawne PRIMARY KEY (SyFormyPraw)
)
GO

-- Miejscowości; NazwaKlucz to nazwa bez polskich znaków i odstępów (XSlMiast.ComputeKeyName).
CREATE TABLE XSlMiast (
    NrMiasta smallint NOT NULL,
    NMiasta varchar(60) NULL,
    LpGmina smallint NULL,
    NazwaKlucz varchar(60) NULL,
    SyKraj varchar(3) NULL,
    KomentarzKodPoczt varchar(30) NULL,
    KomentarzSyWoj varchar(3) NULL,
    MiastoWies char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlMiast PRIMARY KEY (NrMiasta)
)
GO

-- Banki (NrBanku: numer rozliczeniowy).
CREATE TABLE XSlBank (
    NrBanku varchar(20) NOT NULL,
    SyKraj varchar(3) NULL,
    NzBank1 varchar(60) NULL,
    NzBank2 varchar(60) NULL,
    NazwaSkr varchar(40) NULL,
    WzorKonta varchar(40) NULL,
    KodSwift varchar(11) NULL,
    KodPoczt varchar(10) NULL,
    NrMiasta smallint NULL,
    Ulica varchar(60) NULL,
    NrDomu varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlBank PRIMARY KEY (NrBanku)
)
GO

-- Grupy kontrahentów (dwupoziomowe: SyGrKth, SyGrKth2), ich członkowie i nazwy w językach.
CREATE TABLE XGrKthNag (
    SyGrKth varchar(10) NOT NULL,
    SyGrKth2 varchar(10) NOT NULL,
    NzGrKth varchar(60) NULL,
    OpisGrKth varchar(255) NULL,
    CzyAuto bit NULL,
    FunkcjaAuto varchar(100) NULL,
    Czy2PoziomyGr bit NULL,
    DataAuto datetime NULL,
    OperAuto varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XGrKthNag PRIMARY KEY (SyGrKth, SyGrKth2)
)
GO

CREATE TABLE XGrSyKth (
    SyGrKth varchar(10) NOT NULL,
    SyGrKth2 varchar(10) NOT NULL,
    SySlow varchar(3) NOT NULL,
    SyKth varchar(20) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XGrSyKth PRIMARY KEY (SyGrKth, SyGrKth2, SySlow, SyKth)
)
GO

CREATE TABLE XGrKthNagJez (
    SyJezyka varchar(5) NOT NULL,
    SyGrKth varchar(10) NOT NULL,
    SyGrKth2 varchar(10) NOT NULL,
    NzGrKthJez varchar(60) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XGrKthNagJez PRIMARY KEY (SyJezyka, SyGrKth, SyGrKth2)
)
GO

-- Tablice konwersji obiekty słownika - konto/analityka (AlgKonw 'A','B','K','L') i ich symbole.
CREATE TABLE XTabKonwWyk (
    OkresO smallint NOT NULL,
    SyTabKonw varchar(10) NOT NULL,
    SySlow varchar(3) NULL,
    NzTabKonw varchar(60) NULL,
    AlgKonw char(1) NULL,
    OkresODocelowy smallint NULL,
    SySlowAnal varchar(3) NULL,
    Opis255 varchar(255) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XTabKonwWyk PRIMARY KEY (OkresO, SyTabKonw)
)
GO

CREATE TABLE XTabKonwSymbole (
    OkresO smallint NOT NULL,
    SyTabKonw varchar(10) NOT NULL,
    SymbolSySlow varchar(20) NOT NULL,
    NzSymbolSySlow varchar(60) NULL,
    OkresODocelowy smallint NULL,
    Konto varchar(40) NULL,
    Analityka varchar(20) NULL,
    NzAnalitykiKonta varchar(60) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XTabKonwSymbole PRIMARY KEY (OkresO, SyTabKonw, SymbolSySlow)
)
GO

-- ===== Dane firmy (XFirmaCechy, XFirmaCechyKoresp, XFirmaCechyLogo) i akcje okresowe (UtilAkcjeOkresowe).

-- Podmioty firmy w okresie; SySlow 'XFC', jeden Aktywny w okresie.
CREATE TABLE XFirmaCechy (
    OkresO smallint NOT NULL,
    SySlow varchar(10) NOT NULL,
    SyPodm varchar(20) NOT NULL,
    DataObowOd datetime NULL,
    SyKraj varchar(3) NULL,
    NaSkrFirmy varchar(60) NULL,
    NaFirmy1 varchar(60) NULL,
    NaFirmy2 varchar(60) NULL,
    NaFirmy3 varchar(60) NULL,
    NaFirmy4 varchar(60) NULL,
    IdPocztaMiejsc int NULL,
    KodPoczt varchar(10) NULL,
    IdMiejscowosc int NULL,
    Ulica varchar(60) NULL,
    NrDomu varchar(10) NULL,
    NrLokalu varchar(10) NULL,
    SyFormyPraw varchar(10) NULL,
    PlaciVAT bit NULL,
    NIP varchar(20) NULL,
    NIPKlucz varchar(20) NULL,
    NIPUE varchar(20) NULL,
    PESEL varchar(11) NULL,
    Regon varchar(14) NULL,
    Regon2 varchar(14) NULL,
    Regon3 varchar(14) NULL,
    SyWaluty varchar(3) NULL,
    DataRozpDzial datetime NULL,
    OrganRejestr varchar(60) NULL,
    DokRejestr varchar(60) NULL,
    DataRejestr datetime NULL,
    OpisFirmy1 varchar(255) NULL,
    OpisFirmy2 varchar(255) NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    Aktywny bit NULL,
    Status varchar(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XFirmaCechy PRIMARY KEY (OkresO, SySlow, SyPodm)
)
GO

-- Adresy korespondencyjne podmiotu firmy (NrKol kolejny w podmiocie, jeden Domyslny).
CREATE TABLE XFirmaCechyKoresp (
    OkresO smallint NOT NULL,
    SySlow varchar(10) NOT NULL,
    SyPodm varchar(20) NOT NULL,
    NrKol int NOT NULL,
    DataObowOd datetime NULL,
    SyKraj varchar(3) NULL,
    NaSkrFirmy varchar(60) NULL,
    NaFirmy1 varchar(60) NULL,
    NaFirmy2 varchar(60) NULL,
    NaFirmy3 varchar(60) NULL,
    NaFirmy4 varchar(60) NULL,
    KodPoczt varchar(10) NULL,
    IdPocztaMiejsc int NULL,
    IdMiejscowosc int NULL,
    Ulica varchar(60) NULL,
    NrDomu varchar(10) NULL,
    NrLokalu varchar(10) NULL,
    Domyslny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XFirmaCechyKoresp PRIMARY KEY (OkresO, SySlow, SyPodm, NrKol)
)
GO

-- Logo podmiotu firmy.
CREATE TABLE XFirmaCechyLogo (
    OkresO smallint NOT NULL,
    SySlow varchar(10) NOT NULL,
    SyPodm varchar(20) NOT NULL,
    Logo varbinary(max) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XFirmaCechyLogo PRIMARY KEY (OkresO, SySlow, SyPodm)
)
GO

-- Akcje okresowe (CntrlAkcjeOkresowe.Alert): co DniPomiedzy dni od OstatnieUruchomienie.
CREATE TABLE UtilAkcjeOkresowe (
    Kod varchar(20) NOT NULL,
    Opis varchar(255) NULL,
    DniPomiedzy int NULL,
    OstatnieUruchomienie datetime NULL,
    Aktywna bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_UtilAkcjeOkresowe PRIMARY KEY (Kod)
)
GO

-- ===== Obiekty kosztowe i struktury (xso): segmenty i modele struktury organizacyjnej, stanowiska
-- kosztów, struktury symboli; kolumny z poleceń XSlowSO, XStanKosz, XStruSymb*, XSO* i ich DataSetów.

-- Elementy słowników segmentów struktury organizacyjnej (kategoria 'S' w XNagObEw), w okresie.
CREATE TABLE XSlowSO (
    SySlow varchar(3) NOT NULL,
    OkresO smallint NOT NULL,
    Kod varchar(20) NOT NULL,
    NazwaSkr varchar(60) NULL,
    Opis varchar(255) NULL,
    Wirtualny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlowSO PRIMARY KEY (SySlow, OkresO, Kod)
)
GO

-- Stanowiska kosztów (słownik XST) zakładów, w okresie.
CREATE TABLE XStanKosz (
    OkresO smallint NOT NULL,
    SySlow varchar(3) NULL,
    SyZak varchar(20) NULL,
    SyStan varchar(20) NOT NULL,
    NaStan varchar(60) NULL,
    Lokalizacja varchar(60) NULL,
    Zlecenie bit NULL,
    Opis varchar(255) NULL,
    Aktywna bit NULL,
    Status char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XStanKosz PRIMARY KEY (OkresO, SyStan)
)
GO

-- Struktura symbolu tablicy (EMKAIM.SyMat, XSZlec.SyZlec) w okresie i jej człony.
CREATE TABLE XStruSymb (
    OkresO smallint NOT NULL,
    Tablica varchar(30) NOT NULL,
    Kolumna varchar(30) NOT NULL,
    NaKolumny varchar(60) NULL,
    DlugKol smallint NULL,
    IloCzl smallint NULL,
    OpisDef varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XStruSymb PRIMARY KEY (OkresO, Tablica, Kolumna)
)
GO

CREATE TABLE XStruSymbCzl (
    OkresO smallint NOT NULL,
    Tablica varchar(30) NOT NULL,
    Kolumna varchar(30) NOT NULL,
    NrCzl smallint NOT NULL,
    DlCzl smallint NULL,
    Funkcja varchar(10) NULL,
    TablicaCzl varchar(30) NULL,
    KolumnaCzl varchar(30) NULL,
    OdZnaku smallint NULL,
    ZnakRozdz char(1) NULL,
    ObrazCzl char(1) NULL,
    DefKontr bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XStruSymbCzl PRIMARY KEY (OkresO, Tablica, Kolumna, NrCzl)
)
GO

-- Słownik wartości członów struktury symbolu (tablica członu XStruSymbSlow).
CREATE TABLE XStruSymbSlow (
    OkresO smallint NOT NULL,
    Symbol varchar(30) NOT NULL,
    Nazwa varchar(60) NULL,
    Opis varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XStruSymbSlow PRIMARY KEY (OkresO, Symbol)
)
GO

-- Modele struktury organizacyjnej: wykaz, moduły je używające, segmenty modelu i węzły drzewa.
CREATE TABLE XSOWykaz (
    NrDef smallint NOT NULL,
    OkresO smallint NOT NULL,
    SymbolModZal varchar(20) NULL,
    NzDefSO varchar(60) NULL,
    Status char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSOWykaz PRIMARY KEY (NrDef, OkresO)
)
GO

CREATE TABLE XSOUser (
    OkresO smallint NOT NULL,
    NrDef smallint NOT NULL,
    TypModulUser char(1) NULL,
    SymbolModulu varchar(20) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSOUser PRIMARY KEY (OkresO, NrDef, SymbolModulu)
)
GO

CREATE TABLE XSOModel (
    NrDef smallint NOT NULL,
    OkresO smallint NOT NULL,
    NrSegm smallint NOT NULL,
    Kategoria char(1) NULL,
    SySlowSegm varchar(3) NULL,
    Czerwony int NULL,
    Niebieski int NULL,
    Zielony int NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSOModel PRIMARY KEY (NrDef, OkresO, NrSegm)
)
GO

CREATE TABLE XSODef (
    OkresO smallint NOT NULL,
    NrDef smallint NOT NULL,
    LpPoz smallint NOT NULL,
    NrSegmPop smallint NULL,
    SySlowPop varchar(3) NULL,
    KodPop varchar(20) NULL,
    SySlowSegm varchar(3) NULL,
    KodElem varchar(20) NULL,
    AdresPop varchar(200) NULL,
    OdDnia datetime NULL,
    DoDnia datetime NULL,
    LpPrez smallint NULL,
    IloscEtatow decimal(9,2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSODef PRIMARY KEY (OkresO, NrDef, LpPoz)
)
GO

-- Miejsca powstawania kosztów (słownik XMK) w okresie; stanowisko kosztów z XStanKosz.
CREATE TABLE XMPK (
    OkresO smallint NOT NULL,
    SySlow varchar(3) NOT NULL,
    SyMPK varchar(20) NOT NULL,
    NaMPKSkr varchar(40) NULL,
    NaMPKPelna varchar(100) NULL,
    Lokalizacja varchar(60) NULL,
    Zlecenia bit NULL,
    Aktywna bit NULL,
    Status char(1) NULL,
    SyStan varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XMPK PRIMARY KEY (OkresO, SySlow, SyMPK)
)
GO

-- Typy dokumentów (XSDok), zakłady (XZaklady, słownik XSZ) i operacje dokumentów (XParDok); kolumny z poleceń
-- GarmeTor.dll, czytają je też złączenia modułu MELVONIA (słownik dokumentów w magazynach, magazyny).
CREATE TABLE XSDok (
    OkresO smallint NOT NULL,
    SyDok varchar(10) NOT NULL,
    SymbolModulu varchar(10) NOT NULL,
    SyGrNr varchar(10) NULL,
    SyOperacji varchar(10) NULL,
    NaDok varchar(60) NULL,
    PrzychFun char(1) NULL,
    RozchFun char(1) NULL,
    Specj bit NULL,
    Auto varchar(2) NULL,
    PartSyDok varchar(10) NULL,
    Zlec bit NULL,
    Opis varchar(255) NULL,
    Aktywny bit NULL,
    Status varchar(3) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSDok PRIMARY KEY (OkresO, SyDok, SymbolModulu)
)
GO

CREATE TABLE XZaklady (
    OkresO smallint NOT NULL,
    SySlow varchar(3) NULL,
    SyZak varchar(10) NOT NULL,
    GrZak varchar(10) NULL,
    NaZak varchar(60) NULL,
    Lokalizacja varchar(60) NULL,
    Opis varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XZaklady PRIMARY KEY (OkresO, SyZak)
)
GO

CREATE TABLE XParDok (
    OkresO smallint NOT NULL,
    SyOperacji varchar(10) NOT NULL,
    LpPrezentacji smallint NULL,
    NaOperacji varchar(60) NULL,
    Przych bit NULL,
    Rozch bit NULL,
    Specj bit NULL,
    EM bit NULL,
    WY bit NULL,
    BH bit NULL,
    AM bit NULL,
    Opis varchar(255) NULL,
    Aktywny bit NULL,
    Status varchar(3) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XParDok PRIMARY KEY (OkresO, SyOperacji)
)
GO

-- Jednostki miary (XJeMiary) z odpowiednikiem GUS i jednostką uzupełniającą; MasaNetto ma co najwyżej jedna (kg).
CREATE TABLE XJeMiary (
    SyJeMi varchar(10) NOT NULL,
    SyJmGUS varchar(10) NULL,
    SyJmUCel varchar(10) NULL,
    NaJeMi varchar(60) NULL,
    Status varchar(3) NULL,
    Aktywna bit NULL,
    MasaNetto bit NULL,
    JeUzup bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XJeMiary PRIMARY KEY (SyJeMi)
)
GO

CREATE TABLE XJeMiaryGUS (
    SyJmGUS varchar(10) NOT NULL,
    NaJmGUS varchar(60) NULL,
    Status varchar(3) NULL,
    Aktywna bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XJeMiaryGUS PRIMARY KEY (SyJmGUS)
)
GO

-- Pozycje VAT okresu (XTabVat), z których kartoteka indeksów materiałowych (MELVONIA) bierze pozycję i stawkę.
CREATE TABLE XTabVat (
    OkresO smallint NOT NULL,
    PozVat varchar(5) NOT NULL,
    NzPozVat varchar(60) NULL,
    LpPrezentacji smallint NULL,
    ProcVat real NULL,
    PozAktywnaSprzedaz bit NULL,
    PozAktywnaZakup bit NULL,
    CzyEdycjaVat bit NULL,
    Opis255 varchar(255) NULL,
    Blokada bit NULL,
    CzyWpisInstalacyjny bit NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XTabVat PRIMARY KEY (OkresO, PozVat)
)
GO

-- Nagłówki obiektów ewidencyjnych (XNagObEw: definicja słownika - nazwa, kategoria, symbol i jego zakres, numeracja
-- automatyczna) i ich nazwy w obcych językach (XNagObEwJez); kolumny z poleceń DictionaryHeader / LanguageEntry.
-- ===== Kontrahenci (hub): nagłówki słowników, kontrahenci i ich adresy, formy prawne, miejscowości,
-- banki, grupy kontrahentów, tablice konwersji obiekty - konto; kolumny i typy z poleceń klas
-- dziedzinowych (DictionaryHeader, Counterparty, XSlKthKoresp, XSlKthInfo, XFormyPrawne, XSlMiast,
-- XSlBank, CustomerGroupHeader, XGrSyKth, XGrKthNagJez, XTabKonwWyk, XTabKonwSymbole) i DataSetów.

CREATE TABLE XNagObEwJez (
    SyJezyka varchar(3) NOT NULL,
    SySlow varchar(3) NOT NULL,
    NzSlowJez varchar(60) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XNagObEwJez PRIMARY KEY (SyJezyka, SySlow)
)
GO

-- Konta bankowe kontrahentów (SySlow, SyKlucz = SyKth) i firmy (SyPodm); XKontaBankowe.
CREATE TABLE XKontaBankowe (
    SySlow varchar(3) NOT NULL,
    SyKlucz varchar(20) NOT NULL,
    SyKraj varchar(3) NULL,
    NrBanku varchar(20) NOT NULL,
    NrKonta varchar(40) NOT NULL,
    KodTytuluKonta varchar(10) NULL,
    KontoIBAN bit NULL,
    SyWaluty varchar(3) NULL,
    CzyGlowne bit NULL,
    HBProgram varchar(20) NULL,
    Aktywny bit NULL,
    SyKth varchar(20) NULL,
    SyPodm varchar(20) NULL,
    DoDnia datetime NULL,
    WBFormat varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XKontaBankowe PRIMARY KEY (SySlow, SyKlucz, NrBanku, NrKonta)
)
GO

-- Dyspozycje przelewów do bankowości elektronicznej zlecane przez systemy (HBDyspozycjePrzelewu; lista płac: NFK
-- CntrlPrzelewy, a zestawienie przelewów listy szuka i usuwa dyspozycje niewysłanych przelewów).
CREATE TABLE HBDyspozycjePrzelewu (
    OkresO smallint NOT NULL,
    System varchar(10) NOT NULL,
    KontoNasze varchar(40) NULL,
    BankNasz varchar(100) NULL,
    NrPrzelewu int NOT NULL,
    DataWyst datetime NULL,
    SySlow varchar(3) NULL,
    SyKth varchar(20) NULL,
    KontoKth varchar(40) NULL,
    KthBank varchar(60) NULL,
    Kwota decimal(16,2) NULL,
    KwotaReal decimal(16,2) NULL,
    Tytulem varchar(140) NULL,
    TerminZaplaty datetime NULL,
    Status bit NULL,
    KodProgWys varchar(20) NULL,
    NrWysylki int NULL,
    WskFK bit NULL,
    KontoBledne bit NULL,
    Skopiowany bit NULL,
    KlasyfikBudzet varchar(20) NULL,
    WskSP bit NULL,
    NrDokumentu varchar(60) NULL,
    KwotaNetto decimal(12,2) NULL,
    KwotaVAT decimal(12,2) NULL,
    OperDysp varchar(20) NULL,
    DataCzasDysp datetime NULL,
    OperWysylki varchar(20) NULL,
    DataCzasWysylki datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_HBDyspozycjePrzelewu PRIMARY KEY (OkresO, System, NrPrzelewu)
)
GO

-- Grupy numeracji dokumentów (NumberingGroupDocument, DSXGrNrDokMod): budowa numeru z członów.
CREATE TABLE XGrNrDok (
    OkresO smallint NOT NULL,
    SyGrNr varchar(10) NOT NULL,
    NrTyp char(1) NULL,
    NrAuto bit NULL,
    NrCykl char(1) NULL,
    NrPOWolny char(1) NULL,
    NrDlug smallint NULL,
    NrNr smallint NULL,
    NrRok smallint NULL,
    NrMies smallint NULL,
    NrFunkcja smallint NULL,
    NrFunkcjaWar varchar(10) NULL,
    NrCiag smallint NULL,
    NrCiagWar varchar(20) NULL,
    NrZnakRozdz char(1) NULL,
    NrStosPodmiot char(1) NULL,
    Opis varchar(255) NULL,
    Aktywny bit NULL,
    Status varchar(2) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XGrNrDok PRIMARY KEY (OkresO, SyGrNr)
)
GO

-- Dane absencji do e-ZLA i powiązania składników płac (okno Powiązania słownika składników).
CREATE TABLE XSlSkPlAbs (
    KodSkl varchar(10) NOT NULL,
    ZLAKodyChoroby varchar(100) NULL,
    ZLAPokrewienstwo char(1) NULL,
    PrzyslugujeOdWieku smallint NULL,
    PrzyslugujeDoWieku smallint NULL,
    JakiOkresZasilkowy varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlSkPlAbs PRIMARY KEY (KodSkl)
)
GO

CREATE TABLE XSlSkPlPowiazania (
    KodSkladnika varchar(10) NOT NULL,
    TypPowiazania varchar(2) NOT NULL,
    KodSkladnikaPowiazanego varchar(10) NOT NULL,
    Aktywne bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlSkPlPowiazania PRIMARY KEY (KodSkladnika, TypPowiazania, KodSkladnikaPowiazanego)
)
GO

CREATE TABLE XSlSkPlPowiazaniaOpisy (
    TypPowiazania varchar(2) NOT NULL,
    Opis varchar(100) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlSkPlPowiazaniaOpisy PRIMARY KEY (TypPowiazania)
)
GO

-- Zlecenia produkcyjne okresu: zakład, grupa, stanowisko (lub kontrahent) zleceniodawcy, daty otwarcia,
-- zamknięcia (ustala ją zamknięcie ostatniego wykonawcy) i terminu wykonania.
CREATE TABLE XSZlec (
    OkresO smallint NOT NULL,
    SyZlec varchar(30) NOT NULL,
    SySlow varchar(10) NULL,
    SyZak varchar(10) NULL,
    NaZlec varchar(100) NULL,
    SyGrZlec varchar(10) NULL,
    SyStan varchar(30) NULL,
    DzOtw datetime NULL,
    DzZam datetime NULL,
    DzTerminWyk datetime NULL,
    Dawca bit NULL,
    SySlowKth varchar(10) NULL,
    SyKth varchar(20) NULL,
    Opis varchar(255) NULL,
    Status char(1) NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSZlec PRIMARY KEY (OkresO, SyZlec)
)
GO

-- Wykonawcy (stanowiska kosztów) zleceń produkcyjnych z datami otwarcia i zamknięcia.
CREATE TABLE XSZlecWyk (
    OkresO smallint NOT NULL,
    SyStan varchar(30) NOT NULL,
    SyZlec varchar(30) NOT NULL,
    DzOtw datetime NULL,
    DzZam datetime NULL,
    DzTerminWyk datetime NULL,
    Opis varchar(255) NULL,
    Status char(1) NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSZlecWyk PRIMARY KEY (OkresO, SyStan, SyZlec)
)
GO

-- Normy materiałowe zleceń: ilość i wartość materiału (kartoteka EMKAIM) na zlecenie.
CREATE TABLE XSZlecMat (
    OkresO smallint NOT NULL,
    SyZlec varchar(30) NOT NULL,
    SyMat varchar(30) NOT NULL,
    NormaIlo decimal(14,3) NULL,
    NormaWar decimal(14,2) NULL,
    Opis varchar(255) NULL,
    Status char(1) NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSZlecMat PRIMARY KEY (OkresO, SyZlec, SyMat)
)
GO

-- Urzędy skarbowe (numer, nazwy, adres z miastem XSlMiast, kod e-urzędu).
CREATE TABLE XSlUS (
    NrUS varchar(10) NOT NULL,
    NzUS1 varchar(100) NULL,
    NzUS2 varchar(100) NULL,
    NazwaSkr varchar(40) NULL,
    KodPoczt varchar(10) NULL,
    NrMiasta smallint NULL,
    Ulica varchar(60) NULL,
    NrDomu varchar(10) NULL,
    NrMieszk varchar(10) NULL,
    KodEUS varchar(10) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlUS PRIMARY KEY (NrUS)
)
GO

-- Konta bankowe urzędów skarbowych (tytuł konta, IBAN, waluta, konto główne).
CREATE TABLE XSlUSKontaB (
    NrUS varchar(10) NOT NULL,
    SyKraj varchar(3) NOT NULL,
    NrBanku varchar(20) NOT NULL,
    NrKonta varchar(40) NOT NULL,
    KodTytuluKonta varchar(10) NULL,
    KontoIBAN bit NULL,
    SyWaluty varchar(3) NULL,
    CzyGlowne bit NULL,
    HBProgram varchar(20) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlUSKontaB PRIMARY KEY (NrUS, SyKraj, NrBanku, NrKonta)
)
GO

-- Ograniczenia operatorów do obiektów słowników (reguły: symbol, zakres lub maska, dozwolone/zabronione,
-- ważność, działanie, priorytet - pierwsza pasująca reguła rozstrzyga).
CREATE TABLE XSlowOperator (
    Operator varchar(20) NOT NULL,
    SySlow varchar(10) NOT NULL,
    Tabela varchar(30) NOT NULL,
    Kod32 varchar(32) NULL,
    Okres smallint NOT NULL,
    Lp int NOT NULL,
    ZakresOd32 varchar(32) NULL,
    ZakresDo32 varchar(32) NULL,
    KodToMaska bit NULL,
    Dozwolone bit NULL,
    DataWaznosciOd datetime NULL,
    DataWaznosciDo datetime NULL,
    Dzialanie varchar(20) NOT NULL,
    Priorytet int NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlowOperator PRIMARY KEY (Operator, SySlow, Tabela, Okres, Lp, Dzialanie)
)
GO

-- ===== hr1: funkcje czasu pracy (KPKalenDaty.DajSumeGodzNomDlaKalIOkresu i sumy godzin kadr):
-- godziny zapisane jako godziny.minuty (7.30 = 7 h 30 min) na godziny dziesiętne i z powrotem.
CREATE FUNCTION dbo.KPhm2dec (@hm decimal(10, 2))
RETURNS decimal(12, 4)
AS
BEGIN
    RETURN (CAST(@hm AS int) + (@hm - CAST(@hm AS int)) * 100 / 60)
END
GO

CREATE FUNCTION dbo.KPdec2hm (@dec decimal(12, 4))
RETURNS decimal(10, 2)
AS
BEGIN
    RETURN (CAST(@dec AS int) + ROUND((@dec - CAST(@dec AS int)) * 60, 0) / 100)
END
GO

-- Adres jednym napisem w katalogach kontrahentów i osób (Counterparty.DajWszystkoJakoKontrahent, Person.DajWszystkoJakoKontrahet),
-- jak Counterparty.DajAdres: "kod poczta<separator>[miejscowość, gdy inna niż poczta] ulica nr domu[/nr lokalu]", kraj inny niż PL
-- dopisany nazwą państwa.
CREATE FUNCTION dbo.AdresJakoTekst (@Ulica varchar(60), @Miejscowosc varchar(60), @Poczta varchar(60), @KodPoczt varchar(10), @NrDomu varchar(10), @NrLokalu varchar(10), @SyKraj varchar(3), @NaPanstwa varchar(60), @Separator varchar(10))
RETURNS varchar(400)
AS
BEGIN
    RETURN (LTRIM(RTRIM(ISNULL(@KodPoczt, '') + ' ' + ISNULL(@Poczta, ''))) + @Separator
        + LTRIM(RTRIM(CASE WHEN ISNULL(@Miejscowosc, '') NOT IN ('', ISNULL(@Poczta, '')) THEN @Miejscowosc + ' ' ELSE '' END
        + ISNULL(@Ulica, '') + ' ' + ISNULL(@NrDomu, '') + CASE WHEN ISNULL(@NrLokalu, '') <> '' THEN '/' + @NrLokalu ELSE '' END))
        + CASE WHEN ISNULL(@SyKraj, '') NOT IN ('', 'PL') THEN @Separator + ISNULL(@NaPanstwa, @SyKraj) ELSE '' END)
END
GO

-- Sposoby zapłaty (XSposobyZaplaty): symbol, nazwa, czy z terminem, czy kartą.
CREATE TABLE XSposobyZaplaty (
    SymbolZaplaty varchar(10) NOT NULL,
    Nazwa varchar(60) NULL,
    CzyTermin bit NULL,
    CzyKarta bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSposobyZaplaty PRIMARY KEY (SymbolZaplaty)
)
GO

-- Osoby (XKP/Person.cs, XKopBase: XKOP): klucz SySlow + NrEwid, kolumny z polecenia dopisania osoby.
CREATE TABLE XKOP (
    SySlow varchar(3) NOT NULL,
    NrEwid int NOT NULL,
    Status varchar(2) NULL,
    Nazwisko varchar(60) NULL,
    Imie1 varchar(30) NULL,
    Imie2 varchar(30) NULL,
    NazwaSkr varchar(35) NULL,
    PESEL varchar(11) NULL,
    NIP varchar(13) NULL,
    Plec char(1) NULL,
    AdStKraj varchar(3) NULL,
    AdStNrMiasta int NULL,
    AdStNrPoczta int NULL,
    AdStKod varchar(10) NULL,
    AdStUlica varchar(60) NULL,
    AdStNrDomu varchar(10) NULL,
    AdStNrMiesz varchar(10) NULL,
    AdTKraj varchar(3) NULL,
    AdTNrMiasta int NULL,
    AdTNrPoczta int NULL,
    AdTKod varchar(10) NULL,
    AdTUlica varchar(60) NULL,
    AdTNrDomu varchar(10) NULL,
    AdTNrMiesz varchar(10) NULL,
    AdKKraj varchar(3) NULL,
    AdKNrMiasta int NULL,
    AdNrKPoczta int NULL,
    AdKKod varchar(10) NULL,
    AdKUlica varchar(60) NULL,
    AdKNrDomu varchar(10) NULL,
    AdKNrMiesz varchar(10) NULL,
    NrUS varchar(10) NULL,
    DataUrodz datetime NULL,
    NrAkt varchar(20) NULL,
    ZrodloInfor varchar(20) NULL,
    DataZaloz datetime NULL,
    OperZaloz varchar(20) NULL,
    ZgodaNaPrzetw char(1) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XKOP PRIMARY KEY (SySlow, NrEwid)
)
GO

-- Wersje formularzy podatkowych (PIT-11, PIT-40, PIT-4R, PIT-8AR) na rok (XSlFormularzePodatkowe; eksport PIT).
CREATE TABLE XSlFormularzePodatkowe (
    SymbDeklaracji varchar(20) NOT NULL,
    Rok smallint NOT NULL,
    NumerWzoru smallint NOT NULL,
    McOd smallint NULL,
    Opis varchar(100) NULL,
    ProgramObslugi varchar(100) NULL,
    Oper varchar(16) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlFormularzePodatkowe PRIMARY KEY (SymbDeklaracji, Rok, NumerWzoru)
)
GO

-- ===== Funkcje i procedury składowane bazy wołane przez kod GarmeTor (dbo.X(...), Proc...): napisane z tego, co
-- wywołujący podają i czytają. Procedury mają parametry @0..@n: pod tymi nazwami wiąże je SqlServSQL.

-- Pierwszy wolny numer ewidencyjny osoby w zakresie słownika (Person.DajWolnyNrEwid): początek zakresu XNagObEw.ZakresOd,
-- gdy wolny, inaczej najmniejszy numer po zajętym, którego nikt nie ma, przed końcem zakresu ZakresDo; 0, gdy zakres pełny.
CREATE PROCEDURE dbo.XKOPDajWolnyNrEwid @0 varchar(3)
AS
BEGIN
    SET NOCOUNT ON;
    SELECT COALESCE(CASE WHEN NOT EXISTS (SELECT 1 FROM XKOP WHERE SySlow = @0 AND NrEwid = CAST(h.ZakresOd AS int)) THEN CAST(h.ZakresOd AS int)
            ELSE (SELECT MIN(k.NrEwid) + 1 FROM XKOP k
                  WHERE k.SySlow = @0 AND k.NrEwid >= CAST(h.ZakresOd AS int) AND k.NrEwid < CAST(h.ZakresDo AS int)
                    AND NOT EXISTS (SELECT 1 FROM XKOP n WHERE n.SySlow = @0 AND n.NrEwid = k.NrEwid + 1)) END, 0)
    FROM XNagObEw h
    WHERE h.SySlow = @0
END
GO

-- Opis klucza zaliczenia (SlLimityDopisz.AktualizacjaKPOpisKlZal_Skladniki): składniki klucza @0 zastąpione składnikami
-- listy @1 (<root><KPOpisKlZal><KodSkl>kod</KodSkl></KPOpisKlZal>...</root>, kody ze znakami XML jako encjami);
-- zwraca składniki klucza.
CREATE PROCEDURE dbo.KPOpisKlZal_PelnyOpisKlucza @0 varchar(10), @1 varchar(max), @2 varchar(20), @3 datetime
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM KPOpisKlZal WHERE KodKlucza = @0;
    INSERT INTO KPOpisKlZal (KodKlucza, KodSkl, Oper, DataCzas)
    SELECT DISTINCT @0, s.KodSkl, @2, @3
    FROM XSlSkPl s
    WHERE CHARINDEX('<KodSkl>' + REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(s.KodSkl, '&', '&amp;'), '<', '&lt;'), '>', '&gt;'), '"', '&quot;'), '''', '&apos;')
        + '</KodSkl>', @1) > 0;
    SELECT KodKlucza, KodSkl, Oper, DataCzas FROM KPOpisKlZal WHERE KodKlucza = @0
END
GO

-- Klucze zaliczenia opisywane składnikiem (SlLimityDopisz.AktualizacjaKPOpisKlZal_Klucze): klucze składnika @0 zastąpione
-- kluczami listy @1 (<root><KPOpisKlZal><KodKlucza>kod</KodKlucza></KPOpisKlZal>...</root>); zwraca klucze składnika.
CREATE PROCEDURE dbo.KPOpisKlZal_SkladnikOpisujacyKlucze @0 varchar(10), @1 varchar(max), @2 varchar(20), @3 datetime
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM KPOpisKlZal WHERE KodSkl = @0;
    INSERT INTO KPOpisKlZal (KodKlucza, KodSkl, Oper, DataCzas)
    SELECT k.KodKlucza, @0, @2, @3
    FROM KPSlKlZal k
    WHERE CHARINDEX('<KodKlucza>' + REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(k.KodKlucza, '&', '&amp;'), '<', '&lt;'), '>', '&gt;'), '"', '&quot;'), '''', '&apos;')
        + '</KodKlucza>', @1) > 0;
    SELECT KodKlucza, KodSkl, Oper, DataCzas FROM KPOpisKlZal WHERE KodSkl = @0
END
GO

-- Tytuły kont bankowych (XTytulKonta; KodTytuluKonta konta w XKontaBankowe): słownik tytułów, czytany przez znaczniki
-- dokumentów kadrowych (CntrlKPDOKPRAC.KPZnaczniki_XFC).
CREATE TABLE XTytulKonta (
    KodTytuluKonta varchar(10) NOT NULL,
    Opis varchar(60) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XTytulKonta PRIMARY KEY (KodTytuluKonta)
)
GO

-- Dane instalacyjne: wydruki, które moduł otwiera oknem wydruku Wydruki.dll (FrmWyborUstawien, FrmWydruk), w wykazie
-- wydruków po polsku (tabele wydruków w 010_Wydruki/schema.sql); klucz uprawnienia to prawo funkcji, która je otwiera.
INSERT INTO XWydrukiWykJez (SyJezyka, SymbolModulu, SymbolWydruku, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy, OperZaloz, DataCzasZaloz, Oper, DataCzas) VALUES
('PL', 'XAD', 'XX-FIRMA-CECHY', '1.0', 'Dane firmy', '', '', '', 'Dane firmy', 0, 0, '', 'XX-SLOW-FIRMACECHY-DRUKUJ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'XAD', 'XX-SL-GRKTH-KTH', '1.0', 'Kontrahenci grup kontrahentów', '', '', '', 'Kontrahenci grup kontrahentów', 0, 0, '', 'XX-SLOW-GRKTH', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'XAD', 'XX-SL-KTH', '1.0', 'Słownik kontrahentów', '', '', '', 'Słownik kontrahentów', 0, 0, '', 'XX-SLOW-KONTRAH-DRUKUJ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'XAD', 'XX-SL-ZAKL', '1.0', 'Słownik zakładów', '', '', '', 'Słownik zakładów', 0, 0, '', 'XX-SLOW-ZAKLAD-DRUKUJ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
-- Opcja 01Podkresl (linia pod firmą) i tekst 1176 modułu XAD (numer domu w adresie) wydruku danych firmy
-- (FrmDaneFirmyCechyOgolne.repDetale_StartSection czyta je bez wartości domyślnej).
INSERT INTO XWydrukiParOpcje (Operator, SymbolModulu, SymbolWydruku, SyParam, SyJezyka, SyGrupy, NaGrupy, Typ, NaParam, TekstParam, TekstParamInstal, Status, Aktywna, DodOpisParam, OperZal, DataCzasZal, Oper, DataCzas) VALUES
('Instalacja', 'XAD', 'XX-FIRMA-CECHY', '01Podkresl', 'PL', 'OPC', 'Opcje', 'L', 'Linia pod danymi firmy', 'TRUE', 'TRUE', '', 1, '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
INSERT INTO XJezykiTeksty (SyJezyka, SymbolModulu, LpTekstu, DlugoscTekstu, Tekst250, GrupaTekstu, DataCzasZaloz, OperZaloz, Oper, DataCzas) VALUES
('PL', 'XAD', 1176, 50, 'nr ', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01')
GO
INSERT INTO XWydrukiJezykiTeksty (SyJezyka, SymbolModulu, SymbolWydruku, LpTekstu, Oper, DataCzas) VALUES
('PL', 'XAD', 'XX-FIRMA-CECHY', 1176, 'INFRA', '2024-01-01')
GO
-- Jednostki miar wg GUS, z których okno jednostki miary (FrmXJeMiaryDM) bierze wymagany symbol GUS.
INSERT INTO XJeMiaryGUS (SyJmGUS, NaJmGUS, Status, Aktywna, Oper, DataCzas) VALUES
('szt', 'sztuka', '001', 1, 'INFRA', '2024-01-01'),
('kpl', 'komplet', '001', 1, 'INFRA', '2024-01-01'),
('para', 'para', '001', 1, 'INFRA', '2024-01-01'),
('op', 'opakowanie', '001', 1, 'INFRA', '2024-01-01'),
('g', 'gram', '001', 1, 'INFRA', '2024-01-01'),
('kg', 'kilogram', '001', 1, 'INFRA', '2024-01-01'),
('t', 'tona', '001', 1, 'INFRA', '2024-01-01'),
('m', 'metr', '001', 1, 'INFRA', '2024-01-01'),
('km', 'kilometr', '001', 1, 'INFRA', '2024-01-01'),
('m2', 'metr kwadratowy', '001', 1, 'INFRA', '2024-01-01'),
('ha', 'hektar', '001', 1, 'INFRA', '2024-01-01'),
('m3', 'metr sześcienny', '001', 1, 'INFRA', '2024-01-01'),
('l', 'litr', '001', 1, 'INFRA', '2024-01-01'),
('hl', 'hektolitr', '001', 1, 'INFRA', '2024-01-01'),
('kWh', 'kilowatogodzina', '001', 1, 'INFRA', '2024-01-01'),
('h', 'godzina', '001', 1, 'INFRA', '2024-01-01')
GO
