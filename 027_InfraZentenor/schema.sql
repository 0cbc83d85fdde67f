-- Tabele modułu ZENTENOR (Zentenor.dll, środki trwałe), napisane z SQL w kodzie (insert/select klas AM*),
-- oraz tabela okresów sprawozdawczych księgowości, z której okno wskaźników rozdzielnika kosztów bierze miesiące.

-- AMNKaSTra: kartoteka miesięczna środków trwałych (z obsługą ZENTENOR; AMNKaSTra.cs)
CREATE TABLE AMNKaSTra (
    Rok int NOT NULL,
    Miesiac int NOT NULL,
    KRST int NOT NULL,
    DSP varchar(255) NULL,
    NrInw varchar(255) NOT NULL,
    Nazwa varchar(255) NULL,
    SyZak int NULL,
    SyStan int NULL,
    SyMod int NULL,
    WPBrutto decimal(18,2) NULL,
    Puste111 decimal(18,2) NULL,
    AmBilNarast decimal(18,2) NULL,
    AmPodNarast decimal(18,2) NULL,
    BlokadaBil bit NULL,
    BlokadaPod bit NULL,
    DzZakup datetime NULL,
    DzPrzych datetime NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMNKaSTra PRIMARY KEY (Rok, Miesiac, KRST, NrInw)
)
GO

-- AMNKaSTraBA: kartoteka miesięczna środków trwałych (bez obsługi ZENTENOR; AMNKaSTra.cs)
CREATE TABLE AMNKaSTraBA (
    Rok int NOT NULL,
    Miesiac int NOT NULL,
    KRST int NOT NULL,
    DSP varchar(255) NULL,
    NrInw varchar(255) NOT NULL,
    Nazwa varchar(255) NULL,
    SyZak int NULL,
    SyStan int NULL,
    SyMod int NULL,
    WPBrutto decimal(18,2) NULL,
    Puste111 decimal(18,2) NULL,
    AmBilNarast decimal(18,2) NULL,
    AmPodNarast decimal(18,2) NULL,
    BlokadaBil bit NULL,
    BlokadaPod bit NULL,
    DzZakup datetime NULL,
    DzPrzych datetime NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMNKaSTraBA PRIMARY KEY (Rok, Miesiac, KRST, NrInw)
)
GO

-- AMCzSkl (AMCzSkl.cs)
CREATE TABLE AMCzSkl (
    Rok int NOT NULL,
    Miesiac int NOT NULL,
    KRST int NOT NULL,
    DSP varchar(255) NULL,
    NrInw varchar(255) NOT NULL,
    NrCzSkl int NOT NULL,
    Nazwa varchar(255) NULL,
    Ilo int NULL,
    Cena decimal(18,4) NULL,
    WPBrutto decimal(18,4) NULL,
    UmNarast decimal(18,4) NULL,
    SyDost int NULL,
    WskRozchCa bit NULL,
    DzZakup varchar(255) NULL,
    DzPrzych varchar(255) NULL,
    DzRozch varchar(255) NULL,
    DzEkspl varchar(255) NULL,
    RokProd int NULL,
    McProd int NULL,
    NrFabr varchar(255) NULL,
    Opis1 varchar(255) NULL,
    Opis2 varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMCzSkl PRIMARY KEY (Rok, Miesiac, KRST, NrInw, NrCzSkl)
)
GO

-- AMDefKontPodzial (AMDefKontPodzial.cs)
CREATE TABLE AMDefKontPodzial (
    Rok int NOT NULL,
    Mies int NOT NULL,
    KRST int NOT NULL,
    NrInw varchar(255) NOT NULL,
    NrKol int NOT NULL,
    MPKSKUP varchar(255) NULL,
    MPKNSKUP varchar(255) NULL,
    UdzialWartosc decimal(18,4) NULL,
    UdzialProcent decimal(18,4) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMDefKontPodzial PRIMARY KEY (Rok, Mies, KRST, NrInw, NrKol)
)
GO

-- AMGrupRoMa (AMGrupRoMa.cs)
CREATE TABLE AMGrupRoMa (
    Rok int NOT NULL,
    SyGrRoMaj varchar(255) NOT NULL,
    NaGrRoMaj varchar(255) NULL,
    Opis varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMGrupRoMa PRIMARY KEY (Rok, SyGrRoMaj)
)
GO

-- AMKaOpis (AMKaOpis.cs)
CREATE TABLE AMKaOpis (
    RokS int NOT NULL,
    KRST int NOT NULL,
    DSP varchar(255) NULL,
    NrInw varchar(255) NOT NULL,
    Nazwa varchar(255) NULL,
    SyZak int NULL,
    SyStan int NULL,
    SyMod int NULL,
    Opis1 varchar(255) NULL,
    Opis2 varchar(255) NULL,
    Opis3 varchar(255) NULL,
    SyDostaw int NULL,
    Wymiar varchar(255) NULL,
    Konstrukcja varchar(255) NULL,
    Inwent varchar(255) NULL,
    Wyposaz1 varchar(255) NULL,
    Wyposaz2 varchar(255) NULL,
    DzInw varchar(255) NULL,
    DzPrzec varchar(255) NULL,
    WPPrzedPrzec decimal(18,4) NULL,
    UDPrzedPrzec decimal(18,4) NULL,
    DotacNKUPBO decimal(18,4) NULL,
    UlgaBO decimal(18,4) NULL,
    WarUlepszenia decimal(18,4) NULL,
    Pow decimal(18,4) NULL,
    Kub decimal(18,4) NULL,
    Pojemnosc decimal(18,4) NULL,
    Pojazd bit NULL,
    Ubezp bit NULL,
    WskPrzychCa bit NULL,
    WskPrzychCz bit NULL,
    WskRozchCa bit NULL,
    WskRozchCz bit NULL,
    WskPrzeceny bit NULL,
    WskZmianKRST bit NULL,
    WskUzywania bit NULL,
    WskUlepszenia bit NULL,
    WskWNP bit NULL,
    RokPlanUm int NULL,
    MiesPlanUm int NULL,
    RokFaktUm int NULL,
    MiesFaktUm int NULL,
    RokProd int NULL,
    MiesProd int NULL,
    GrNum varchar(255) NULL,
    NrDok int NULL,
    Notatki varchar(255) NULL,
    Notes varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMKaOpis PRIMARY KEY (RokS, KRST, NrInw)
)
GO

-- AMKatUbezp (AMKatUbezp.cs)
CREATE TABLE AMKatUbezp (
    Rok int NOT NULL,
    Kod varchar(255) NOT NULL,
    Poziom int NULL,
    Nazwa varchar(255) NULL,
    Ojciec varchar(255) NULL,
    Opis varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMKatUbezp PRIMARY KEY (Rok, Kod)
)
GO

-- AMNKaSTraBAKatUbezp (AMNKaSTraBAKatUbezp.cs)
CREATE TABLE AMNKaSTraBAKatUbezp (
    Rok int NOT NULL,
    Miesiac int NOT NULL,
    KRST int NOT NULL,
    NrInw varchar(255) NOT NULL,
    KatUbezp varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMNKaSTraBAKatUbezp PRIMARY KEY (Rok, Miesiac, KRST, NrInw)
)
GO

-- AMNKaSTraBAPolisy (AMNKaSTraBAPolisy.cs)
CREATE TABLE AMNKaSTraBAPolisy (
    Rok int NOT NULL,
    Miesiac int NOT NULL,
    KRST int NOT NULL,
    NrInw varchar(255) NOT NULL,
    NumerPolisy varchar(255) NOT NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMNKaSTraBAPolisy PRIMARY KEY (Rok, Miesiac, KRST, NrInw, NumerPolisy)
)
GO

-- AMNKaSTraKatUbezp (AMNKaSTraKatUbezp.cs)
CREATE TABLE AMNKaSTraKatUbezp (
    Rok int NULL,
    Miesiac int NULL,
    KRST int NULL,
    NrInw varchar(255) NULL,
    KatUbezp varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL
)
GO

-- AMNKaSTraPolisaNaMce (AMNKaSTraPolisaNaMce.cs)
CREATE TABLE AMNKaSTraPolisaNaMce (
    Rok int NOT NULL,
    Miesiac int NOT NULL,
    KRST int NOT NULL,
    NrInw varchar(255) NOT NULL,
    NumerPolisy varchar(255) NOT NULL,
    IloscDni int NULL,
    Skladka decimal(18,4) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMNKaSTraPolisaNaMce PRIMARY KEY (Rok, Miesiac, KRST, NrInw, NumerPolisy)
)
GO

-- AMNKaSTraPolisy (AMNKaSTraPolisy.cs)
CREATE TABLE AMNKaSTraPolisy (
    Rok int NOT NULL,
    Miesiac int NOT NULL,
    KRST int NOT NULL,
    NrInw varchar(255) NOT NULL,
    NumerPolisy varchar(255) NOT NULL,
    WskWartUbepieczenia char(1) NULL,
    WartoscUbezpieczenia decimal(18,4) NULL,
    WartoscStawki decimal(18,6) NULL,
    WartoscUbRazyStawka decimal(18,4) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMNKaSTraPolisy PRIMARY KEY (Rok, Miesiac, KRST, NrInw, NumerPolisy)
)
GO

-- AMParZentenor (AMParZentenor.cs)
CREATE TABLE AMParZentenor (
    [Okres_obrot.] varchar(255) NOT NULL,
    ROK int NULL,
    MIES int NULL,
    DlugNrInw int NULL,
    NumNrInw bit NULL,
    WzorNrInw varchar(255) NULL,
    KRSTwNrInw bit NULL,
    NrInwUniq bit NULL,
    LiczAM bit NULL,
    RachBilPod bit NULL,
    WNP bit NULL,
    Sezon bit NULL,
    MetodaDeg bit NULL,
    MetodaInd bit NULL,
    KontrahFK bit NULL,
    RDAKTH varchar(255) NULL,
    ROAKTH varchar(255) NULL,
    RPAKTH varchar(255) NULL,
    LpDz int NULL,
    WprowBO bit NULL,
    DzInw varchar(255) NULL,
    DzPrzec bit NULL,
    Dz1 varchar(255) NULL,
    Dz2 varchar(255) NULL,
    Dz3 varchar(255) NULL,
    Granica_WP decimal(18,4) NULL,
    Granica_Mies int NULL,
    WspPodwSpec decimal(18,4) NULL,
    MaxWspPodw decimal(18,4) NULL,
    MinWspPowd decimal(18,4) NULL,
    AutodoFK bit NULL,
    AutoPrzerz bit NULL,
    Data_BO varchar(255) NULL,
    Data_BZ varchar(255) NULL,
    Nazwa varchar(255) NULL,
    DomSez varchar(255) NULL,
    MaxNrInw varchar(255) NULL,
    [System/Wersja] varchar(255) NULL,
    DSP bit NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMParZentenor PRIMARY KEY ([Okres_obrot.])
)
GO

-- AMPolisaNaMce (AMPolisaNaMce.cs)
CREATE TABLE AMPolisaNaMce (
    Numer varchar(255) NOT NULL,
    Rok int NOT NULL,
    Miesiac int NOT NULL,
    Skladka decimal(18,4) NOT NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMPolisaNaMce PRIMARY KEY (Numer, Rok, Miesiac, Skladka)
)
GO

-- AMPolisy (AMPolisy.cs)
CREATE TABLE AMPolisy (
    Numer varchar(255) NOT NULL,
    DataOd datetime NULL,
    DataDo datetime NULL,
    TU varchar(255) NULL,
    Nazwa varchar(255) NULL,
    Opis varchar(255) NULL,
    Skladka decimal(18,4) NULL,
    WskWartUbepieczenia char(1) NULL,
    WskStawki char(1) NULL,
    WartoscStawki decimal(18,4) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMPolisy PRIMARY KEY (Numer)
)
GO

-- AMRoMaj (AMRoMaj.cs)
CREATE TABLE AMRoMaj (
    Rok int NOT NULL,
    SyRoMaj varchar(255) NOT NULL,
    NaRoMaj varchar(255) NULL,
    SyGrRoMaj varchar(255) NULL,
    Opis varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMRoMaj PRIMARY KEY (Rok, SyRoMaj)
)
GO

-- AMRodzDz (AMRodzDz.cs)
CREATE TABLE AMRodzDz (
    Rok int NOT NULL,
    SyRoDz varchar(255) NOT NULL,
    NaRoDz varchar(255) NULL,
    Opis varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMRodzDz PRIMARY KEY (Rok, SyRoDz)
)
GO

-- AMRodzWNP (AMRodzWNP.cs)
CREATE TABLE AMRodzWNP (
    Rok int NOT NULL,
    SyRodzWNP varchar(255) NOT NULL,
    NaRodzWNP varchar(255) NULL,
    SyGrWNP varchar(255) NULL,
    IloMies int NULL,
    MinIloMies int NULL,
    Opis varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMRodzWNP PRIMARY KEY (Rok, SyRodzWNP)
)
GO

-- AMRozKosz (AMRozKosz.cs)
CREATE TABLE AMRozKosz (
    Rok int NULL,
    Miesiac int NULL,
    KRST int NULL,
    NrInw varchar(255) NULL,
    NrKol int NULL,
    SyZak int NULL,
    SyStan int NULL,
    AmBil decimal(18,4) NULL,
    AmPod decimal(18,4) NULL,
    AmNKUP decimal(18,4) NULL,
    FKAmPod decimal(18,4) NULL,
    FKAmNKUP decimal(18,4) NULL,
    KOPFKAmPod decimal(18,4) NULL,
    KOPFKAmNKUP decimal(18,4) NULL,
    WEdycji bit NULL,
    MPKSKUP varchar(255) NULL,
    GrZdSKUP varchar(255) NULL,
    SyZdarzSKUP varchar(255) NULL,
    MPKNSKUP varchar(255) NULL,
    GrZdNSKUP varchar(255) NULL,
    SyZdarzNSKUP varchar(255) NULL,
    LiczFK int NULL,
    NrDowFK varchar(255) NULL
)
GO

-- AMSDSP (AMSDSP.cs)
CREATE TABLE AMSDSP (
    Rok int NOT NULL,
    KRST int NOT NULL,
    DSP varchar(255) NOT NULL,
    NaDSP varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMSDSP PRIMARY KEY (Rok, KRST, DSP)
)
GO

-- AMSDotac (AMSDotac.cs)
CREATE TABLE AMSDotac (
    Rok int NULL,
    SyDotac varchar(255) NULL,
    NaDotac varchar(255) NULL,
    Opis varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL
)
GO

-- AMSGrpWNP (AMSGrpWNP.cs)
CREATE TABLE AMSGrpWNP (
    Rok int NOT NULL,
    SyGrWNP varchar(255) NOT NULL,
    NaGrWNP varchar(255) NULL,
    MinIloMies int NULL,
    Opis varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMSGrpWNP PRIMARY KEY (Rok, SyGrWNP)
)
GO

-- AMSMOd (AMSMOd.cs)
CREATE TABLE AMSMOd (
    Rok int NOT NULL,
    SyZak int NOT NULL,
    SyStan int NOT NULL,
    SyMOd int NOT NULL,
    NaMOd varchar(255) NULL,
    Opis varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMSMOd PRIMARY KEY (Rok, SyZak, SyStan, SyMOd)
)
GO

-- AMSSGW (AMSSGW.cs)
CREATE TABLE AMSSGW (
    Rok int NOT NULL,
    SyGoWy varchar(255) NOT NULL,
    NaGoWy varchar(255) NULL,
    Opis varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMSSGW PRIMARY KEY (Rok, SyGoWy)
)
GO

-- AMSTyp (AMSTyp.cs)
CREATE TABLE AMSTyp (
    Rok int NOT NULL,
    SyTyp varchar(255) NOT NULL,
    NaTyp varchar(255) NULL,
    Opis varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMSTyp PRIMARY KEY (Rok, SyTyp)
)
GO

-- AMSZakl (AMSZakl.cs)
CREATE TABLE AMSZakl (
    Rok int NOT NULL,
    SyZak int NOT NULL,
    NaZak varchar(255) NULL,
    GrZak varchar(255) NULL,
    AdZakUlica varchar(255) NULL,
    KodPoczt varchar(255) NULL,
    Miasto varchar(255) NULL,
    Poczta varchar(255) NULL,
    IlMag int NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMSZakl PRIMARY KEY (Rok, SyZak)
)
GO

-- AMSezon (AMSezon.cs)
CREATE TABLE AMSezon (
    Rok int NOT NULL,
    KRST int NOT NULL,
    NrInw varchar(255) NOT NULL,
    IloMies int NULL,
    M1 bit NULL,
    M2 bit NULL,
    M3 bit NULL,
    M4 bit NULL,
    M5 bit NULL,
    M6 bit NULL,
    M7 bit NULL,
    M8 bit NULL,
    M9 bit NULL,
    M10 bit NULL,
    M11 bit NULL,
    M12 bit NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMSezon PRIMARY KEY (Rok, KRST, NrInw)
)
GO

-- AMSlDok (AMSlDok.cs)
CREATE TABLE AMSlDok (
    Rok int NULL,
    SyDok varchar(255) NULL,
    NaDok varchar(255) NULL,
    GrDok varchar(255) NULL,
    RoOper varchar(255) NULL,
    SyOper varchar(255) NULL,
    GrNr varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL
)
GO

-- AMSlDost (AMSlDost.cs)
CREATE TABLE AMSlDost (
    Rok int NOT NULL,
    Dostawca int NOT NULL,
    NaDostaw varchar(255) NULL,
    KodPoczt varchar(255) NULL,
    Miasto varchar(255) NULL,
    Ulica varchar(255) NULL,
    Poczta varchar(255) NULL,
    Regon1 varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMSlDost PRIMARY KEY (Rok, Dostawca)
)
GO

-- AMStanKosz (AMStanKosz.cs)
CREATE TABLE AMStanKosz (
    Rok int NOT NULL,
    SyZak int NOT NULL,
    SyStan int NOT NULL,
    NaStan varchar(255) NULL,
    AdStan varchar(255) NULL,
    Zlecenia bit NULL,
    Opis1 varchar(255) NULL,
    Opis2 varchar(255) NULL,
    Opis3 varchar(255) NULL,
    LpDzWyp int NULL,
    KontoWyp varchar(255) NULL,
    KontoUmorz varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMStanKosz PRIMARY KEY (Rok, SyZak, SyStan)
)
GO

-- AMSKRST (FrmAMSGrpWNPDM.cs)
CREATE TABLE AMSKRST (
    Rok int NOT NULL,
    KRST int NOT NULL,
    Nazwa1 varchar(255) NULL,
    Nazwa2 varchar(255) NULL,
    WDSP bit NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_AMSKRST PRIMARY KEY (Rok, KRST)
)
GO

-- kaopis (kaopisOld.cs)
CREATE TABLE kaopis (
    RokS int NOT NULL,
    KRST int NOT NULL,
    DSP varchar(255) NULL,
    NrInw varchar(255) NOT NULL,
    Nazwa varchar(255) NULL,
    SyZak int NULL,
    SyStan int NULL,
    SyMod int NULL,
    Opis1 varchar(255) NULL,
    Opis2 varchar(255) NULL,
    Opis3 varchar(255) NULL,
    SyDostaw int NULL,
    Wymiar varchar(255) NULL,
    Konstrukcja varchar(255) NULL,
    Inwent varchar(255) NULL,
    Wyposaz1 varchar(255) NULL,
    Wyposaz2 varchar(255) NULL,
    DzInw varchar(255) NULL,
    DzPrzec varchar(255) NULL,
    WPPrzedPrzec decimal(18,4) NULL,
    UDPrzedPrzec decimal(18,4) NULL,
    DotacNKUPBO decimal(18,4) NULL,
    UlgaBO decimal(18,4) NULL,
    WarUlepszenia decimal(18,4) NULL,
    Pow decimal(18,4) NULL,
    Kub decimal(18,4) NULL,
    Pojemnosc decimal(18,4) NULL,
    Pojazd bit NULL,
    Ubezp bit NULL,
    WskPrzychCa bit NULL,
    WskPrzychCz bit NULL,
    WskRozchCa bit NULL,
    WskRozchCz bit NULL,
    WskPrzeceny bit NULL,
    WskZmianKRST bit NULL,
    WskUzywania bit NULL,
    WskUlepszenia bit NULL,
    WskWNP bit NULL,
    RokPlanUm int NULL,
    MiesPlanUm int NULL,
    RokFaktUm int NULL,
    MiesFaktUm int NULL,
    RokProd int NULL,
    MiesProd int NULL,
    GrNum varchar(255) NULL,
    NrDok int NULL,
    Notatki varchar(255) NULL,
    CONSTRAINT PK_kaopis PRIMARY KEY (RokS, KRST, NrInw)
)
GO

