-- Tabele wydruków (Wydruki.dll), w postaci SQL Servera, którą czyta też SQLite (SqliteDostepBd.NowaBaza /
-- WykonajSkrypt). Kolumny i typy z poleceń klas Wydruki.Podstawy (XWydrukiWykJez, XWydrukiPar,
-- XWydrukiParOpcje, XJezyki, XJezykiTeksty, XWydrukiJezykiTeksty, XWydrukiFormaty, XWydrukiWersje).

-- Wykaz wydruków w językach: tytuły, klucz uprawnienia, funkcja drukująca (plik DLL, klasa, metoda).
CREATE TABLE XWydrukiWykJez (
    SyJezyka varchar(5) NOT NULL,
    SymbolModulu varchar(10) NOT NULL,
    SymbolWydruku varchar(30) NOT NULL,
    WersjaOd varchar(20) NOT NULL,
    Tytul1 varchar(250) NOT NULL,
    Tytul2 varchar(250) NOT NULL,
    Tytul3 varchar(250) NOT NULL,
    Tytul4 varchar(250) NOT NULL,
    TytulSkrot varchar(250) NOT NULL,
    CzyTlumacz bit NOT NULL,
    CzyWydrukZListy bit NOT NULL,
    Opis512 varchar(512) NOT NULL,
    KluczUprawnienie varchar(100) NOT NULL,
    PlikDLL varchar(100) NOT NULL,
    NazwaMetody varchar(100) NOT NULL,
    SciezkaKlasy varchar(250) NOT NULL,
    OperZaloz varchar(20) NOT NULL,
    DataCzasZaloz datetime NOT NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NOT NULL,
    CONSTRAINT PK_XWydrukiWykJez PRIMARY KEY (SyJezyka, SymbolModulu, SymbolWydruku)
)
GO

-- Parametry wydruków: zestaw instalacyjny (Operator 'Instalacja') i zestawy operatorów.
CREATE TABLE XWydrukiPar (
    Operator varchar(20) NOT NULL,
    SyJezyka varchar(5) NOT NULL,
    SymbolModulu varchar(10) NOT NULL,
    SymbolWydruku varchar(30) NOT NULL,
    SyGrupy varchar(20) NOT NULL,
    NaGrupy varchar(100) NOT NULL,
    SyParam varchar(20) NOT NULL,
    Typ char(1) NOT NULL,
    NaParam varchar(250) NOT NULL,
    TekstParam varchar(250) NOT NULL,
    TekstParamInstal varchar(250) NOT NULL,
    Status varchar(10) NOT NULL,
    Aktywna bit NOT NULL,
    DodOpisParam varchar(512) NOT NULL,
    OperZal varchar(20) NOT NULL,
    DataCzasZal datetime NOT NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NOT NULL,
    CONSTRAINT PK_XWydrukiPar PRIMARY KEY (Operator, SymbolModulu, SymbolWydruku, SyJezyka, SyParam)
)
GO

-- Opcje wydruków: zestaw instalacyjny i zestawy operatorów.
CREATE TABLE XWydrukiParOpcje (
    Operator varchar(20) NOT NULL,
    SymbolModulu varchar(10) NOT NULL,
    SymbolWydruku varchar(30) NOT NULL,
    SyParam varchar(20) NOT NULL,
    SyJezyka varchar(5) NOT NULL,
    SyGrupy varchar(20) NOT NULL,
    NaGrupy varchar(100) NOT NULL,
    Typ char(1) NOT NULL,
    NaParam varchar(250) NOT NULL,
    TekstParam varchar(250) NOT NULL,
    TekstParamInstal varchar(250) NOT NULL,
    Status varchar(10) NOT NULL,
    Aktywna bit NOT NULL,
    DodOpisParam varchar(512) NOT NULL,
    OperZal varchar(20) NOT NULL,
    DataCzasZal datetime NOT NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NOT NULL,
    CONSTRAINT PK_XWydrukiParOpcje PRIMARY KEY (Operator, SymbolModulu, SymbolWydruku, SyParam)
)
GO

-- Języki wydruków.
CREATE TABLE XJezyki (
    SyJezyka varchar(5) NOT NULL,
    Nazwa varchar(50) NOT NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XJezyki PRIMARY KEY (SyJezyka)
)
GO

-- Teksty wydruków modułu w językach, numerowane LpTekstu.
CREATE TABLE XJezykiTeksty (
    SyJezyka varchar(5) NOT NULL,
    SymbolModulu varchar(10) NOT NULL,
    LpTekstu smallint NOT NULL,
    DlugoscTekstu smallint NOT NULL,
    Tekst250 varchar(250) NOT NULL,
    GrupaTekstu char(1) NOT NULL,
    DataCzasZaloz datetime NOT NULL,
    OperZaloz varchar(20) NOT NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NOT NULL,
    CONSTRAINT PK_XJezykiTeksty PRIMARY KEY (SyJezyka, SymbolModulu, LpTekstu)
)
GO

-- Teksty, których używa wydruk.
CREATE TABLE XWydrukiJezykiTeksty (
    SyJezyka varchar(5) NOT NULL,
    SymbolModulu varchar(10) NOT NULL,
    SymbolWydruku varchar(30) NOT NULL,
    LpTekstu smallint NOT NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NOT NULL,
    CONSTRAINT PK_XWydrukiJezykiTeksty PRIMARY KEY (SyJezyka, SymbolModulu, SymbolWydruku, LpTekstu)
)
GO

-- Formaty (czcionki, marginesy, orientacja) wydruków w wariantach.
CREATE TABLE XWydrukiFormaty (
    SyJezyka varchar(5) NOT NULL,
    SymbolModulu varchar(10) NOT NULL,
    SymbolWydruku varchar(30) NOT NULL,
    Wariant varchar(50) NOT NULL,
    ProcentCzcionki decimal(9, 2) NULL,
    KrojCzcionki varchar(100) NULL,
    CzcionkaMinimalnaPt decimal(9, 2) NULL,
    CzcionkaPreferowanaPt decimal(9, 2) NULL,
    Zoom decimal(9, 2) NULL,
    MarginesGora decimal(9, 2) NULL,
    MarginesDol decimal(9, 2) NULL,
    MarginesPrawo decimal(9, 2) NULL,
    MarginesLewo decimal(9, 2) NULL,
    Orientacja char(1) NULL,
    OperZaloz varchar(20) NULL,
    DataCzasZaloz datetime NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XWydrukiFormaty PRIMARY KEY (SyJezyka, SymbolModulu, SymbolWydruku, Wariant)
)
GO

-- Wersje wydruków.
CREATE TABLE XWydrukiWersje (
    SyJezyka varchar(5) NOT NULL,
    SymbolModulu varchar(10) NOT NULL,
    SymbolWydruku varchar(30) NOT NULL,
    WersjaWydruku varchar(20) NOT NULL,
    TytulWersji varchar(250) NOT NULL,
    OperZal varchar(20) NOT NULL,
    DataCzasZal datetime NOT NULL,
    Oper varchar(20) NOT NULL,
    DataCzas datetime NOT NULL,
    CONSTRAINT PK_XWydrukiWersje PRIMARY KEY (SyJezyka, SymbolModulu, SymbolWydruku, WersjaWydruku)
)
GO

-- Dane instalacyjne wydruków: język polski, wykaz wydruków ("Wykaz wydruków" -> Drukuj) z opcjami 10Wersje i 20Opis
-- (FrmWykazWydrukow) i tekstem 10 modułu XAD (okres w wierszu wyboru).
INSERT INTO XJezyki (SyJezyka, Nazwa, Oper, DataCzas) VALUES ('PL', 'polski', 'INFRA', '2024-01-01')
GO
INSERT INTO XWydrukiWykJez (SyJezyka, SymbolModulu, SymbolWydruku, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy, OperZaloz, DataCzasZaloz, Oper, DataCzas) VALUES
('PL', 'XAD', 'XX-SL-WYDRUKI', '1.0', 'Wykaz wydruków systemu', '', '', '', 'Wykaz wydruków systemu', 0, 0, '', 'XX-SLOW-WYDRUKIWYK-DRUKUJ', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
INSERT INTO XWydrukiParOpcje (Operator, SymbolModulu, SymbolWydruku, SyParam, SyJezyka, SyGrupy, NaGrupy, Typ, NaParam, TekstParam, TekstParamInstal, Status, Aktywna, DodOpisParam, OperZal, DataCzasZal, Oper, DataCzas) VALUES
('Instalacja', 'XAD', 'XX-SL-WYDRUKI', '10Wersje', 'PL', 'OPC', 'Opcje', 'L', 'Drukuj wersje wydruków', 'TRUE', 'TRUE', '', 1, '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('Instalacja', 'XAD', 'XX-SL-WYDRUKI', '20Opis', 'PL', 'OPC', 'Opcje', 'L', 'Drukuj opis wydruków', 'TRUE', 'TRUE', '', 1, '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
INSERT INTO XJezykiTeksty (SyJezyka, SymbolModulu, LpTekstu, DlugoscTekstu, Tekst250, GrupaTekstu, DataCzasZaloz, OperZaloz, Oper, DataCzas) VALUES
('PL', 'XAD', 10, 50, 'Okres obrachunkowy:', 'T', '2024-01-01', 'INFRA', 'INFRA', '2024-01-01')
GO
INSERT INTO XWydrukiJezykiTeksty (SyJezyka, SymbolModulu, SymbolWydruku, LpTekstu, Oper, DataCzas) VALUES
('PL', 'XAD', 'XX-SL-WYDRUKI', 10, 'INFRA', '2024-01-01')
GO
