-- Tabele modułu MELVONIA (Melvonia.dll) w postaci SQL Servera, którą czyta też SQLite (SqliteDostepBd.NowaBaza /
-- WykonajSkrypt). Kolumny i typy z poleceń klas EM*/IS* (DbType parametrów: Int16 -> smallint, AnsiString ->
-- varchar, Paczka(wartość, 10, n) -> decimal z n miejscami) i z typowanych DataSetów modułu.

-- Magazyny okresu (słownik XSM); MetodaWyceny: '0'..'5' (EMMagazyny.MetodaWycenyNapisy).
CREATE TABLE EMMagazyny (
    OkresO smallint NOT NULL,
    SySlow varchar(3) NULL,
    SyZak varchar(10) NULL,
    SyMag varchar(3) NOT NULL,
    NaMag varchar(60) NULL,
    Lokalizacja varchar(60) NULL,
    MetodaWyceny char(1) NULL,
    Etapy bit NULL,
    LpDz smallint NULL,
    DataInwent datetime NULL,
    Opis varchar(255) NULL,
    Status varchar(3) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMMagazyny PRIMARY KEY (OkresO, SyMag)
)
GO

-- Typy dokumentów (XSDok, symbol modułu) przypisane do magazynów.
CREATE TABLE EMMagDok (
    OkresO smallint NOT NULL,
    SyMag varchar(3) NOT NULL,
    SyDok varchar(10) NOT NULL,
    SymbolModulu varchar(10) NULL,
    Aktywny bit NULL,
    Opis varchar(255) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMMagDok PRIMARY KEY (OkresO, SyMag, SyDok)
)
GO

-- Typy (XTA), rodzaje (XRA), parametry rodzajów (XPA) i grupy (XGA) asortymentów.
CREATE TABLE EMTypyAsort (
    OkresO smallint NOT NULL,
    SyTypAs varchar(10) NOT NULL,
    SySlow varchar(3) NULL,
    NaTypAs varchar(60) NULL,
    Opis varchar(255) NULL,
    Status varchar(3) NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMTypyAsort PRIMARY KEY (OkresO, SyTypAs)
)
GO

CREATE TABLE EMParRoAsort (
    OkresO smallint NOT NULL,
    SyParRoAs varchar(10) NOT NULL,
    SySlow varchar(3) NULL,
    NaParRoAs varchar(60) NULL,
    Opis varchar(255) NULL,
    Status varchar(3) NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMParRoAsort PRIMARY KEY (OkresO, SyParRoAs)
)
GO

CREATE TABLE EMRoAsort (
    OkresO smallint NOT NULL,
    SyParRoAs varchar(10) NULL,
    SyRoAs varchar(10) NOT NULL,
    SySlow varchar(3) NULL,
    NaRoAs varchar(60) NULL,
    Opis varchar(255) NULL,
    Status varchar(3) NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMRoAsort PRIMARY KEY (OkresO, SyRoAs)
)
GO

CREATE TABLE EMGrAsort (
    OkresO smallint NOT NULL,
    SyGrAsort varchar(10) NOT NULL,
    SySlow varchar(3) NULL,
    NaGrAsort varchar(60) NULL,
    Opis varchar(255) NULL,
    Status varchar(3) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMGrAsort PRIMARY KEY (OkresO, SyGrAsort)
)
GO

-- Kartoteka indeksów materiałowych (KAIM) i jej dane INTRASTAT (ISKAIM, kody CN ISCN).
CREATE TABLE EMKAIM (
    OkresO smallint NOT NULL,
    SyMat varchar(30) NOT NULL,
    NaMat varchar(100) NULL,
    SyRoAs varchar(10) NULL,
    SyGrAsort varchar(10) NULL,
    SyTypAs varchar(10) NULL,
    SyJeMi varchar(10) NULL,
    JeMi2 varchar(10) NULL,
    JeMi3 varchar(10) NULL,
    JeMiW decimal(18, 5) NULL,
    Przel2 decimal(18, 5) NULL,
    Przel3 decimal(18, 5) NULL,
    PozVat varchar(5) NULL,
    ProcVat float NULL,
    ProcAkcyzy float NULL,
    PKWiU varchar(10) NULL,
    NrKatal varchar(30) NULL,
    Norma varchar(30) NULL,
    Gatunek varchar(30) NULL,
    OpisAs varchar(255) NULL,
    Status varchar(3) NULL,
    Aktywny bit NULL,
    OperOtw varchar(20) NULL,
    DataCzasOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMKAIM PRIMARY KEY (OkresO, SyMat)
)
GO

CREATE TABLE ISCN (
    SyCN int NOT NULL,
    NaSkroc varchar(60) NULL,
    SyJeMi varchar(10) NULL,
    CONSTRAINT PK_ISCN PRIMARY KEY (SyCN)
)
GO

CREATE TABLE ISKAIM (
    OkresO smallint NOT NULL,
    SyMat varchar(30) NOT NULL,
    Rok smallint NOT NULL,
    SyCN int NULL,
    OpisIS varchar(255) NULL,
    Status varchar(3) NULL,
    Aktywny bit NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_ISKAIM PRIMARY KEY (OkresO, SyMat, Rok)
)
GO

-- Kartoteki magazynowe (asortyment w magazynie z wyróżnikiem ceny) i ich obroty miesięczne.
CREATE TABLE EMKaMa (
    OkresO smallint NOT NULL,
    SyMag varchar(3) NOT NULL,
    SyMat varchar(30) NOT NULL,
    WyrCen smallint NOT NULL,
    CenaEw decimal(18, 5) NULL,
    IBORR decimal(18, 3) NULL,
    WBORR money NULL,
    IBORRKor decimal(18, 3) NULL,
    WBORRKor money NULL,
    IloRezerw decimal(18, 3) NULL,
    Blokada bit NULL,
    Opis255 varchar(255) NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMKaMa PRIMARY KEY (OkresO, SyMag, SyMat, WyrCen)
)
GO

CREATE TABLE EMKaMaObroty (
    OkresO smallint NOT NULL,
    SyMag varchar(3) NOT NULL,
    SyMat varchar(30) NOT NULL,
    WyrCen smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    IloPrz decimal(18, 3) NOT NULL,
    IloPrzDys decimal(18, 3) NOT NULL,
    IloRoz decimal(18, 3) NOT NULL,
    IloRozDys decimal(18, 3) NOT NULL,
    WarPrz money NOT NULL,
    WarPrzDys money NOT NULL,
    WarRoz money NOT NULL,
    WarRozDys money NOT NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NOT NULL,
    CONSTRAINT PK_EMKaMaObroty PRIMARY KEY (OkresO, SyMag, SyMat, WyrCen, Rok, Mies)
)
GO

-- Dokumenty magazynowe (nagłówki) i ich pozycje.
CREATE TABLE EMDokOper (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    SyMag varchar(3) NOT NULL,
    SyDok varchar(10) NOT NULL,
    NrDok int NOT NULL,
    SymbolModulu varchar(10) NULL,
    ObrzaNrDok varchar(30) NULL,
    IdSprawy varchar(30) NULL,
    DzWyst datetime NULL,
    DzReal datetime NULL,
    Potw bit NULL,
    Akcept bit NULL,
    PrzeTran bit NULL,
    NFK bit NULL,
    Tresc varchar(255) NULL,
    SyStan varchar(10) NULL,
    SyMPK varchar(10) NULL,
    SyZlec varchar(20) NULL,
    SySlowKth varchar(3) NULL,
    SyKth varchar(20) NULL,
    PartSyMag varchar(3) NULL,
    PartSyMOd varchar(10) NULL,
    PartSyDok varchar(10) NULL,
    PartNrDok varchar(20) NULL,
    PartDzWyst datetime NULL,
    Akcja1 char(1) NULL,
    WEdycji bit NULL,
    OperEdycji varchar(20) NULL,
    DataCzasEdycji datetime NULL,
    Faktura bit NULL,
    OkresStatusRej int NULL,
    Opis varchar(255) NULL,
    OperOtw varchar(20) NULL,
    DataCzasOtw datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMDokOper PRIMARY KEY (OkresO, Rok, Mies, SyMag, SyDok, NrDok)
)
GO

CREATE TABLE EMTran (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    SyMag varchar(3) NOT NULL,
    SyDok varchar(10) NOT NULL,
    NrDok int NOT NULL,
    LpDow int NOT NULL,
    SyMat varchar(30) NULL,
    WyrCen smallint NULL,
    Ilo decimal(18, 3) NULL,
    CenaEw decimal(18, 5) NULL,
    WarEw money NULL,
    LpDz smallint NULL,
    Przetran bit NULL,
    FILIFOData datetime NULL,
    FILIFONrKol int NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMTran PRIMARY KEY (OkresO, Rok, Mies, SyMag, SyDok, NrDok, LpDow)
)
GO

-- Okresy (miesiące) sprawozdawcze modułu; Status: N nieaktywny, O otwarty, ZW zamknięty wstępnie, ZK zamknięty.
-- Mies 0 - bilans otwarcia, 90 - bilans zamknięcia, 91 - korekty do bilansu zamknięcia.
CREATE TABLE EMOkresySprawozdawcze (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    SymbolModulu varchar(10) NULL,
    Status varchar(2) NULL,
    CzyPonowneOtwarcie bit NULL,
    Blokada bit NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    DataOstOper datetime NULL,
    OperZamkn varchar(20) NULL,
    DataZamkn datetime NULL,
    OperPonowneOtw varchar(20) NULL,
    DataPonowneOtw datetime NULL,
    OperBlokada varchar(20) NULL,
    DataBlokada datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_EMOkresySprawozdawcze PRIMARY KEY (OkresO, Rok, Mies)
)
GO

-- Dziennik zmian okresów sprawozdawczych; Akcja: Dopisano / Zmieniono na / Usunieto (StaleNEM).
CREATE TABLE EMOkresySprawozdawcze_LOG (
    OkresO smallint NOT NULL,
    Rok smallint NOT NULL,
    Mies smallint NOT NULL,
    SymbolModulu varchar(10) NULL,
    Status varchar(2) NULL,
    CzyPonowneOtwarcie bit NULL,
    Blokada bit NULL,
    OperOtw varchar(20) NULL,
    DataOtw datetime NULL,
    DataOstOper datetime NULL,
    OperZamkn varchar(20) NULL,
    DataZamkn datetime NULL,
    OperPonowneOtw varchar(20) NULL,
    DataPonowneOtw datetime NULL,
    OperBlokada varchar(20) NULL,
    DataBlokada datetime NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NOT NULL,
    Akcja varchar(20) NOT NULL,
    CONSTRAINT PK_EMOkresySprawozdawcze_LOG PRIMARY KEY (OkresO, Rok, Mies, Oper, DataCzas, Akcja)
)
GO

-- Funkcje bazy modułu, które wołają polecenia kartoteki magazynowej (EMKaMa, EMKaMaObroty). Stan kartoteki to bilans
-- otwarcia z kartoteki (IBORR + IBORRKor ilościowo, WBORR + WBORRKor wartościowo) i obroty miesięcy (przychód
-- i rozchód, każdy z częścią dyspozycyjną *Dys); miesiąc obrotów to Rok * 100 + Mies. Tabele czytane są przez
-- podzapytania z kolumnami o własnych nazwach (kOkresO, oMiesiac...), więc parametry nie mylą się z ich kolumnami.

-- Przychód miesiąca (ilość): zaksięgowany i dyspozycyjny.
CREATE FUNCTION dbo.EMIloscPrzychodMM (@ilo decimal(18, 3), @iloDys decimal(18, 3))
RETURNS decimal(18, 3)
AS
BEGIN
    RETURN (ISNULL(@ilo, 0) + ISNULL(@iloDys, 0))
END
GO

-- Rozchód miesiąca (ilość): zaksięgowany i dyspozycyjny.
CREATE FUNCTION dbo.EMIloscRozchodMM (@ilo decimal(18, 3), @iloDys decimal(18, 3))
RETURNS decimal(18, 3)
AS
BEGIN
    RETURN (ISNULL(@ilo, 0) + ISNULL(@iloDys, 0))
END
GO

-- Przychód miesiąca (wartość): zaksięgowany i dyspozycyjny.
CREATE FUNCTION dbo.EMWartoscPrzychodMM (@war money, @warDys money)
RETURNS money
AS
BEGIN
    RETURN (ISNULL(@war, 0) + ISNULL(@warDys, 0))
END
GO

-- Rozchód miesiąca (wartość): zaksięgowany i dyspozycyjny.
CREATE FUNCTION dbo.EMWartoscRozchodMM (@war money, @warDys money)
RETURNS money
AS
BEGIN
    RETURN (ISNULL(@war, 0) + ISNULL(@warDys, 0))
END
GO

-- Stan ilościowy kartoteki na początek miesiąca.
CREATE FUNCTION dbo.EMIloscStanNaBOMM (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint, @mies smallint, @rok smallint)
RETURNS decimal(18, 3)
AS
BEGIN
    RETURN ((SELECT ISNULL(SUM(ISNULL(kIBORR, 0) + ISNULL(kIBORRKor, 0)), 0) FROM (SELECT OkresO AS kOkresO, SyMag AS kSyMag, SyMat AS kSyMat, WyrCen AS kWyrCen, IBORR AS kIBORR, IBORRKor AS kIBORRKor, WBORR AS kWBORR, WBORRKor AS kWBORRKor, IloRezerw AS kIloRezerw FROM EMKaMa) K_ WHERE kOkresO = @okresO AND kSyMag = @syMag AND kSyMat = @syMat AND kWyrCen = @wyrCen)
        + (SELECT ISNULL(SUM(oIloPrz + oIloPrzDys - oIloRoz - oIloRozDys), 0) FROM (SELECT OkresO AS oOkresO, SyMag AS oSyMag, SyMat AS oSyMat, WyrCen AS oWyrCen, Rok * 100 + Mies AS oMiesiac, IloPrz AS oIloPrz, IloPrzDys AS oIloPrzDys, IloRoz AS oIloRoz, IloRozDys AS oIloRozDys, WarPrz AS oWarPrz, WarPrzDys AS oWarPrzDys, WarRoz AS oWarRoz, WarRozDys AS oWarRozDys FROM EMKaMaObroty) O_ WHERE oOkresO = @okresO AND oSyMag = @syMag AND oSyMat = @syMat AND oWyrCen = @wyrCen AND oMiesiac < @rok * 100 + @mies))
END
GO

-- Stan ilościowy kartoteki na koniec miesiąca.
CREATE FUNCTION dbo.EMIloscStanNaBZMM (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint, @mies smallint, @rok smallint)
RETURNS decimal(18, 3)
AS
BEGIN
    RETURN ((SELECT ISNULL(SUM(ISNULL(kIBORR, 0) + ISNULL(kIBORRKor, 0)), 0) FROM (SELECT OkresO AS kOkresO, SyMag AS kSyMag, SyMat AS kSyMat, WyrCen AS kWyrCen, IBORR AS kIBORR, IBORRKor AS kIBORRKor, WBORR AS kWBORR, WBORRKor AS kWBORRKor, IloRezerw AS kIloRezerw FROM EMKaMa) K_ WHERE kOkresO = @okresO AND kSyMag = @syMag AND kSyMat = @syMat AND kWyrCen = @wyrCen)
        + (SELECT ISNULL(SUM(oIloPrz + oIloPrzDys - oIloRoz - oIloRozDys), 0) FROM (SELECT OkresO AS oOkresO, SyMag AS oSyMag, SyMat AS oSyMat, WyrCen AS oWyrCen, Rok * 100 + Mies AS oMiesiac, IloPrz AS oIloPrz, IloPrzDys AS oIloPrzDys, IloRoz AS oIloRoz, IloRozDys AS oIloRozDys, WarPrz AS oWarPrz, WarPrzDys AS oWarPrzDys, WarRoz AS oWarRoz, WarRozDys AS oWarRozDys FROM EMKaMaObroty) O_ WHERE oOkresO = @okresO AND oSyMag = @syMag AND oSyMat = @syMat AND oWyrCen = @wyrCen AND oMiesiac <= @rok * 100 + @mies))
END
GO

-- Stan wartościowy kartoteki na początek miesiąca.
CREATE FUNCTION dbo.EMWartoscStanNaBOMM (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint, @mies smallint, @rok smallint)
RETURNS money
AS
BEGIN
    RETURN ((SELECT ISNULL(SUM(ISNULL(kWBORR, 0) + ISNULL(kWBORRKor, 0)), 0) FROM (SELECT OkresO AS kOkresO, SyMag AS kSyMag, SyMat AS kSyMat, WyrCen AS kWyrCen, IBORR AS kIBORR, IBORRKor AS kIBORRKor, WBORR AS kWBORR, WBORRKor AS kWBORRKor, IloRezerw AS kIloRezerw FROM EMKaMa) K_ WHERE kOkresO = @okresO AND kSyMag = @syMag AND kSyMat = @syMat AND kWyrCen = @wyrCen)
        + (SELECT ISNULL(SUM(oWarPrz + oWarPrzDys - oWarRoz - oWarRozDys), 0) FROM (SELECT OkresO AS oOkresO, SyMag AS oSyMag, SyMat AS oSyMat, WyrCen AS oWyrCen, Rok * 100 + Mies AS oMiesiac, IloPrz AS oIloPrz, IloPrzDys AS oIloPrzDys, IloRoz AS oIloRoz, IloRozDys AS oIloRozDys, WarPrz AS oWarPrz, WarPrzDys AS oWarPrzDys, WarRoz AS oWarRoz, WarRozDys AS oWarRozDys FROM EMKaMaObroty) O_ WHERE oOkresO = @okresO AND oSyMag = @syMag AND oSyMat = @syMat AND oWyrCen = @wyrCen AND oMiesiac < @rok * 100 + @mies))
END
GO

-- Stan wartościowy kartoteki na koniec miesiąca.
CREATE FUNCTION dbo.EMWartoscStanNaBZMM (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint, @mies smallint, @rok smallint)
RETURNS money
AS
BEGIN
    RETURN ((SELECT ISNULL(SUM(ISNULL(kWBORR, 0) + ISNULL(kWBORRKor, 0)), 0) FROM (SELECT OkresO AS kOkresO, SyMag AS kSyMag, SyMat AS kSyMat, WyrCen AS kWyrCen, IBORR AS kIBORR, IBORRKor AS kIBORRKor, WBORR AS kWBORR, WBORRKor AS kWBORRKor, IloRezerw AS kIloRezerw FROM EMKaMa) K_ WHERE kOkresO = @okresO AND kSyMag = @syMag AND kSyMat = @syMat AND kWyrCen = @wyrCen)
        + (SELECT ISNULL(SUM(oWarPrz + oWarPrzDys - oWarRoz - oWarRozDys), 0) FROM (SELECT OkresO AS oOkresO, SyMag AS oSyMag, SyMat AS oSyMat, WyrCen AS oWyrCen, Rok * 100 + Mies AS oMiesiac, IloPrz AS oIloPrz, IloPrzDys AS oIloPrzDys, IloRoz AS oIloRoz, IloRozDys AS oIloRozDys, WarPrz AS oWarPrz, WarPrzDys AS oWarPrzDys, WarRoz AS oWarRoz, WarRozDys AS oWarRozDys FROM EMKaMaObroty) O_ WHERE oOkresO = @okresO AND oSyMag = @syMag AND oSyMat = @syMat AND oWyrCen = @wyrCen AND oMiesiac <= @rok * 100 + @mies))
END
GO

-- Cena średnia kartoteki na koniec miesiąca (0 przy zerowym stanie); 1.0 * - dzielenie nie całkowite także w bazie zastępczej.
CREATE FUNCTION dbo.EMCenaEwASM (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint, @mies smallint, @rok smallint)
RETURNS decimal(18, 5)
AS
BEGIN
    RETURN (CASE WHEN dbo.EMIloscStanNaBZMM(@okresO, @syMag, @syMat, @wyrCen, @mies, @rok) <> 0 THEN 1.0 * dbo.EMWartoscStanNaBZMM(@okresO, @syMag, @syMat, @wyrCen, @mies, @rok) / dbo.EMIloscStanNaBZMM(@okresO, @syMag, @syMat, @wyrCen, @mies, @rok) ELSE 0 END)
END
GO

-- Bieżący stan ilościowy kartoteki (wszystkie miesiące obrotów).
CREATE FUNCTION dbo.EMStanIloAkt (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint)
RETURNS decimal(18, 3)
AS
BEGIN
    RETURN ((SELECT ISNULL(SUM(ISNULL(kIBORR, 0) + ISNULL(kIBORRKor, 0)), 0) FROM (SELECT OkresO AS kOkresO, SyMag AS kSyMag, SyMat AS kSyMat, WyrCen AS kWyrCen, IBORR AS kIBORR, IBORRKor AS kIBORRKor, WBORR AS kWBORR, WBORRKor AS kWBORRKor, IloRezerw AS kIloRezerw FROM EMKaMa) K_ WHERE kOkresO = @okresO AND kSyMag = @syMag AND kSyMat = @syMat AND kWyrCen = @wyrCen)
        + (SELECT ISNULL(SUM(oIloPrz + oIloPrzDys - oIloRoz - oIloRozDys), 0) FROM (SELECT OkresO AS oOkresO, SyMag AS oSyMag, SyMat AS oSyMat, WyrCen AS oWyrCen, Rok * 100 + Mies AS oMiesiac, IloPrz AS oIloPrz, IloPrzDys AS oIloPrzDys, IloRoz AS oIloRoz, IloRozDys AS oIloRozDys, WarPrz AS oWarPrz, WarPrzDys AS oWarPrzDys, WarRoz AS oWarRoz, WarRozDys AS oWarRozDys FROM EMKaMaObroty) O_ WHERE oOkresO = @okresO AND oSyMag = @syMag AND oSyMat = @syMat AND oWyrCen = @wyrCen))
END
GO

-- Bieżący stan wartościowy kartoteki.
CREATE FUNCTION dbo.EMStanWartAkt (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint)
RETURNS money
AS
BEGIN
    RETURN ((SELECT ISNULL(SUM(ISNULL(kWBORR, 0) + ISNULL(kWBORRKor, 0)), 0) FROM (SELECT OkresO AS kOkresO, SyMag AS kSyMag, SyMat AS kSyMat, WyrCen AS kWyrCen, IBORR AS kIBORR, IBORRKor AS kIBORRKor, WBORR AS kWBORR, WBORRKor AS kWBORRKor, IloRezerw AS kIloRezerw FROM EMKaMa) K_ WHERE kOkresO = @okresO AND kSyMag = @syMag AND kSyMat = @syMat AND kWyrCen = @wyrCen)
        + (SELECT ISNULL(SUM(oWarPrz + oWarPrzDys - oWarRoz - oWarRozDys), 0) FROM (SELECT OkresO AS oOkresO, SyMag AS oSyMag, SyMat AS oSyMat, WyrCen AS oWyrCen, Rok * 100 + Mies AS oMiesiac, IloPrz AS oIloPrz, IloPrzDys AS oIloPrzDys, IloRoz AS oIloRoz, IloRozDys AS oIloRozDys, WarPrz AS oWarPrz, WarPrzDys AS oWarPrzDys, WarRoz AS oWarRoz, WarRozDys AS oWarRozDys FROM EMKaMaObroty) O_ WHERE oOkresO = @okresO AND oSyMag = @syMag AND oSyMat = @syMat AND oWyrCen = @wyrCen))
END
GO

-- Bieżąca cena średnia kartoteki (0 przy zerowym stanie); 1.0 * jak wyżej.
CREATE FUNCTION dbo.EMCenaEwAS (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint)
RETURNS decimal(18, 5)
AS
BEGIN
    RETURN (CASE WHEN dbo.EMStanIloAkt(@okresO, @syMag, @syMat, @wyrCen) <> 0 THEN 1.0 * dbo.EMStanWartAkt(@okresO, @syMag, @syMat, @wyrCen) / dbo.EMStanIloAkt(@okresO, @syMag, @syMat, @wyrCen) ELSE 0 END)
END
GO

-- Bieżący stan dyspozycyjny: stan ilościowy bez ilości zarezerwowanej.
CREATE FUNCTION dbo.EMStanIloDyspAkt (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint)
RETURNS decimal(18, 3)
AS
BEGIN
    RETURN (dbo.EMStanIloAkt(@okresO, @syMag, @syMat, @wyrCen) - (SELECT ISNULL(SUM(ISNULL(kIloRezerw, 0)), 0) FROM (SELECT OkresO AS kOkresO, SyMag AS kSyMag, SyMat AS kSyMat, WyrCen AS kWyrCen, IBORR AS kIBORR, IBORRKor AS kIBORRKor, WBORR AS kWBORR, WBORRKor AS kWBORRKor, IloRezerw AS kIloRezerw FROM EMKaMa) K_ WHERE kOkresO = @okresO AND kSyMag = @syMag AND kSyMat = @syMat AND kWyrCen = @wyrCen))
END
GO

-- Przychód ogółem (ilość) w miesiącach od-do.
CREATE FUNCTION dbo.EMPrzychodIloscOgolem (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint, @miesOd smallint, @rokOd smallint, @miesDo smallint, @rokDo smallint)
RETURNS decimal(18, 3)
AS
BEGIN
    RETURN ((SELECT ISNULL(SUM(oIloPrz + oIloPrzDys), 0) FROM (SELECT OkresO AS oOkresO, SyMag AS oSyMag, SyMat AS oSyMat, WyrCen AS oWyrCen, Rok * 100 + Mies AS oMiesiac, IloPrz AS oIloPrz, IloPrzDys AS oIloPrzDys, IloRoz AS oIloRoz, IloRozDys AS oIloRozDys, WarPrz AS oWarPrz, WarPrzDys AS oWarPrzDys, WarRoz AS oWarRoz, WarRozDys AS oWarRozDys FROM EMKaMaObroty) O_ WHERE oOkresO = @okresO AND oSyMag = @syMag AND oSyMat = @syMat AND oWyrCen = @wyrCen AND oMiesiac BETWEEN @rokOd * 100 + @miesOd AND @rokDo * 100 + @miesDo))
END
GO

-- Rozchód ogółem (ilość) w miesiącach od-do.
CREATE FUNCTION dbo.EMRozchodIloscOgolem (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint, @miesOd smallint, @rokOd smallint, @miesDo smallint, @rokDo smallint)
RETURNS decimal(18, 3)
AS
BEGIN
    RETURN ((SELECT ISNULL(SUM(oIloRoz + oIloRozDys), 0) FROM (SELECT OkresO AS oOkresO, SyMag AS oSyMag, SyMat AS oSyMat, WyrCen AS oWyrCen, Rok * 100 + Mies AS oMiesiac, IloPrz AS oIloPrz, IloPrzDys AS oIloPrzDys, IloRoz AS oIloRoz, IloRozDys AS oIloRozDys, WarPrz AS oWarPrz, WarPrzDys AS oWarPrzDys, WarRoz AS oWarRoz, WarRozDys AS oWarRozDys FROM EMKaMaObroty) O_ WHERE oOkresO = @okresO AND oSyMag = @syMag AND oSyMat = @syMat AND oWyrCen = @wyrCen AND oMiesiac BETWEEN @rokOd * 100 + @miesOd AND @rokDo * 100 + @miesDo))
END
GO

-- Przychód ogółem (wartość) w miesiącach od-do.
CREATE FUNCTION dbo.EMPrzychodWartoscOgolem (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint, @miesOd smallint, @rokOd smallint, @miesDo smallint, @rokDo smallint)
RETURNS money
AS
BEGIN
    RETURN ((SELECT ISNULL(SUM(oWarPrz + oWarPrzDys), 0) FROM (SELECT OkresO AS oOkresO, SyMag AS oSyMag, SyMat AS oSyMat, WyrCen AS oWyrCen, Rok * 100 + Mies AS oMiesiac, IloPrz AS oIloPrz, IloPrzDys AS oIloPrzDys, IloRoz AS oIloRoz, IloRozDys AS oIloRozDys, WarPrz AS oWarPrz, WarPrzDys AS oWarPrzDys, WarRoz AS oWarRoz, WarRozDys AS oWarRozDys FROM EMKaMaObroty) O_ WHERE oOkresO = @okresO AND oSyMag = @syMag AND oSyMat = @syMat AND oWyrCen = @wyrCen AND oMiesiac BETWEEN @rokOd * 100 + @miesOd AND @rokDo * 100 + @miesDo))
END
GO

-- Rozchód ogółem (wartość) w miesiącach od-do.
CREATE FUNCTION dbo.EMRozchodWartoscOgolem (@okresO smallint, @syMag varchar(3), @syMat varchar(30), @wyrCen smallint, @miesOd smallint, @rokOd smallint, @miesDo smallint, @rokDo smallint)
RETURNS money
AS
BEGIN
    RETURN ((SELECT ISNULL(SUM(oWarRoz + oWarRozDys), 0) FROM (SELECT OkresO AS oOkresO, SyMag AS oSyMag, SyMat AS oSyMat, WyrCen AS oWyrCen, Rok * 100 + Mies AS oMiesiac, IloPrz AS oIloPrz, IloPrzDys AS oIloPrzDys, IloRoz AS oIloRoz, IloRozDys AS oIloRozDys, WarPrz AS oWarPrz, WarPrzDys AS oWarPrzDys, WarRoz AS oWarRoz, WarRozDys AS oWarRozDys FROM EMKaMaObroty) O_ WHERE oOkresO = @okresO AND oSyMag = @syMag AND oSyMat = @syMat AND oWyrCen = @wyrCen AND oMiesiac BETWEEN @rokOd * 100 + @miesOd AND @rokDo * 100 + @miesDo))
END
GO

-- Nagłówki słowników modułu w XNagObEw (tabela w 014_InfraGarmeTor/schema.sql), które czytają okna słowników:
-- symbole alfanumeryczne wpisywane przez użytkownika, długości jak kolumny symboli, słowniki w podziale na okresy.
INSERT INTO XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK)
VALUES ('XSM', 'X', 'S', 1, 'Słownik magazynów', '', '', 'A', 3, 3, 0, '', '', '', 0, 1, 'EMMagazyny', 'NEM', 0, 'INFRA', '2024-01-01', '', 'INFRA', '2024-01-01', 'T', 0)
GO
INSERT INTO XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK)
VALUES ('XTA', 'X', 'S', 1, 'Słownik typów asortymentowych', '', '', 'A', 10, 10, 0, '', '', '', 0, 1, 'EMTypyAsort', 'NEM', 0, 'INFRA', '2024-01-01', '', 'INFRA', '2024-01-01', 'T', 0)
GO
INSERT INTO XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK)
VALUES ('XPA', 'X', 'S', 1, 'Słownik parametrów rodzajów asortymentów', '', '', 'A', 10, 10, 0, '', '', '', 0, 1, 'EMParRoAsort', 'NEM', 0, 'INFRA', '2024-01-01', '', 'INFRA', '2024-01-01', 'T', 0)
GO
INSERT INTO XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK)
VALUES ('XRA', 'X', 'S', 1, 'Słownik rodzajów asortymentów', '', '', 'A', 10, 10, 0, '', '', '', 0, 1, 'EMRoAsort', 'NEM', 0, 'INFRA', '2024-01-01', '', 'INFRA', '2024-01-01', 'T', 0)
GO
INSERT INTO XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK)
VALUES ('XGA', 'X', 'S', 1, 'Słownik grup asortymentowych', '', '', 'A', 10, 10, 0, '', '', '', 0, 1, 'EMGrAsort', 'NEM', 0, 'INFRA', '2024-01-01', '', 'INFRA', '2024-01-01', 'T', 0)
GO

-- Dane instalacyjne: wydruki, które moduł otwiera oknem wydruku Wydruki.dll (FrmWyborUstawien, FrmWydruk), w wykazie
-- wydruków po polsku (tabele wydruków w 010_Wydruki/schema.sql); klucz uprawnienia to prawo funkcji, która je otwiera.
INSERT INTO XWydrukiWykJez (SyJezyka, SymbolModulu, SymbolWydruku, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy, OperZaloz, DataCzasZaloz, Oper, DataCzas) VALUES
('PL', 'NEM', 'EM-SL-KAIM-OPIS', '1.0', 'Kartoteka indeksów asortymentowych - opis dodatkowy', '', '', '', 'Kartoteka indeksów asortymentowych - opis dodatkowy', 0, 0, '', 'EM-SLOW-KAIM-DRUKUJ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
