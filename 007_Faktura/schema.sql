-- Faktura.dll (007): the invoicing tables its jobs read and write, as the SQL in 007_Faktura/src names them
-- (invoices and their positions, corrections, registers, numbering, price lists, payments, parameters, newspapers).
-- The rows of an invoice (of a correction) go with its header: the save of an edited invoice and "Import danych z bazy
-- SQL Magic" delete only the header and write the rest again (ON DELETE CASCADE).

CREATE TABLE FAFaktNag (
    RejestrFaktur varchar(100) NOT NULL,
    NrFaktury int NOT NULL,
    FormatNumeruFaktury varchar(255) NULL,
    ZnakRozdzielajacy varchar(255) NULL,
    RokSprzedazy int NOT NULL,
    MiesiacSprzedazy int NOT NULL,
    DataSprzedazy datetime NULL,
    DataWystawienia datetime NULL,
    SposobZaplaty varchar(255) NULL,
    NazwaSposobuZaplaty varchar(255) NULL,
    TypZaplaty varchar(255) NULL,
    TerminZaplaty datetime NULL,
    WystawilUpowazniony varchar(255) NULL,
    Wydrukowano bit NULL,
    ZamowienieOferta varchar(255) NULL,
    SrodekTransportu varchar(255) NULL,
    Pole30 varchar(255) NULL,
    TekstDodatkowy varchar(500) NULL,
    WalutaSymbol varchar(255) NULL,
    WalutaKwota decimal(18,4) NULL,
    WalutaPrzelwZl decimal(18,4) NULL,
    NrTabeliKursow varchar(255) NULL,
    NrParag int NULL,
    NrKasyFis varchar(255) NULL,
    PrzetranDoFK bit NULL,
    PlatnikSySlow varchar(255) NULL,
    PlatnikSyKth varchar(255) NULL,
    PlatnikTypKth char(1) NULL,
    PlatnikSyKraj varchar(255) NULL,
    PlatnikNaSkrKth varchar(255) NULL,
    PlatnikNaKth1 varchar(255) NULL,
    PlatnikNaKth2 varchar(255) NULL,
    PlatnikNaKth3 varchar(255) NULL,
    PlatnikNaKth4 varchar(255) NULL,
    PlatnikNaKth5 varchar(255) NULL,
    PlatnikNaKth6 varchar(255) NULL,
    PlatnikKodPoczt varchar(255) NULL,
    PlatnikPoczta varchar(255) NULL,
    PlatnikMiejscowosc varchar(255) NULL,
    PlatnikUlica varchar(255) NULL,
    PlatnikNrDomu varchar(255) NULL,
    PlatnikNrLokalu varchar(255) NULL,
    PlatnikNIP varchar(255) NULL,
    OdbiorcaSySlow varchar(255) NULL,
    OdbiorcaSyKth varchar(255) NULL,
    OdbiorcaTypKth char(1) NULL,
    OdbiorcaSyKraj varchar(255) NULL,
    OdbiorcaNaSkrKth varchar(255) NULL,
    OdbiorcaNaKth1 varchar(255) NULL,
    OdbiorcaNaKth2 varchar(255) NULL,
    OdbiorcaNaKth3 varchar(255) NULL,
    OdbiorcaNaKth4 varchar(255) NULL,
    OdbiorcaNaKth5 varchar(255) NULL,
    OdbiorcaNaKth6 varchar(255) NULL,
    OdbiorcaKodPoczt varchar(255) NULL,
    OdbiorcaPoczta varchar(255) NULL,
    OdbiorcaMiejscowosc varchar(255) NULL,
    OdbiorcaUlica varchar(255) NULL,
    OdbiorcaNrDomu varchar(255) NULL,
    OdbiorcaNrLokalu varchar(255) NULL,
    OdbiorcaNIP varchar(255) NULL,
    MiejsceWystawienia varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAFaktNag PRIMARY KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy)
)
GO

CREATE TABLE FAFaktNagDodInfo (
    RejestrFaktur varchar(100) NOT NULL,
    NrFaktury int NOT NULL,
    RokSprzedazy int NOT NULL,
    MiesiacSprzedazy int NOT NULL,
    RozliczonaZaliczka bit NULL,
    BankNasz varchar(255) NULL,
    KontoNasze varchar(255) NULL,
    Sprzedawca varchar(255) NULL,
    UzytyWzorzec varchar(255) NULL,
    Sporzadzil varchar(255) NULL,
    PrzedpZaliczkaKwota decimal(18,4) NULL,
    PrzedpZaliczkaData datetime NULL,
    CzynszKlucz varchar(255) NULL,
    CzynszAdres varchar(255) NULL,
    TypDokumentuVat varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAFaktNagDodInfo PRIMARY KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy),
    CONSTRAINT FK_FAFaktNagDodInfo_FAFaktNag FOREIGN KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy) REFERENCES FAFaktNag (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy) ON DELETE CASCADE
)
GO

CREATE TABLE FAFaktNagZnaczniki (
    RejestrFaktur varchar(100) NOT NULL,
    NrFaktury int NOT NULL,
    RokSprzedazy int NOT NULL,
    MiesiacSprzedazy int NOT NULL,
    ZnacznikiGrupa varchar(100) NOT NULL,
    ZnacznikiSymb varchar(100) NOT NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAFaktNagZnaczniki PRIMARY KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, ZnacznikiGrupa, ZnacznikiSymb),
    CONSTRAINT FK_FAFaktNagZnaczniki_FAFaktNag FOREIGN KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy) REFERENCES FAFaktNag (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy) ON DELETE CASCADE
)
GO

CREATE TABLE FAFaktPoz (
    RejestrFaktur varchar(100) NOT NULL,
    NrFaktury int NOT NULL,
    RokSprzedazy int NOT NULL,
    MiesiacSprzedazy int NOT NULL,
    Lp int NOT NULL,
    KodCennika varchar(255) NULL,
    NazwaCennika varchar(255) NULL,
    KodPozycjiCennikowej varchar(255) NULL,
    NazwaPozycji1 varchar(255) NULL,
    NazwaPozycji2 varchar(255) NULL,
    NazwaPozycji3 varchar(255) NULL,
    NazwaPozycji4 varchar(255) NULL,
    NazwaPozycji5 varchar(255) NULL,
    JednostkaMiary varchar(255) NULL,
    Ilosc decimal(18,4) NULL,
    CenaJednostkowa decimal(18,4) NULL,
    UpustProcent decimal(18,4) NULL,
    UpustWartosc decimal(18,4) NULL,
    CenaPoUpuscie decimal(18,4) NULL,
    NettoWartosc decimal(18,4) NULL,
    PozVat varchar(255) NULL,
    VatProcent decimal(18,4) NULL,
    VatWartosc decimal(18,4) NULL,
    SWW varchar(255) NULL,
    SyZak int NULL,
    SyMag int NULL,
    SyMat varchar(255) NULL,
    WyrCen int NULL,
    PozycjaZaliczkowa bit NULL,
    CenIleMiejscDzies int NULL,
    NrLinii int NULL,
    Tekst varchar(500) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAFaktPoz PRIMARY KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, Lp),
    CONSTRAINT FK_FAFaktPoz_FAFaktNag FOREIGN KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy) REFERENCES FAFaktNag (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy) ON DELETE CASCADE
)
GO

CREATE TABLE FAFaktPozDodInfo (
    RejestrFaktur varchar(100) NOT NULL,
    NrFaktury int NOT NULL,
    RokSprzedazy int NOT NULL,
    MiesiacSprzedazy int NOT NULL,
    Lp int NOT NULL,
    RejestrFakturZal varchar(255) NULL,
    NrFakturyZal int NULL,
    RokSprzedazyZal int NULL,
    MiesiacSprzedazyZal int NULL,
    LpZal int NULL,
    RozliczonaZaliczka bit NULL,
    KluczInfo varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAFaktPozDodInfo PRIMARY KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, Lp),
    CONSTRAINT FK_FAFaktPozDodInfo_FAFaktPoz FOREIGN KEY (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, Lp) REFERENCES FAFaktPoz (RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, Lp) ON DELETE CASCADE
)
GO

CREATE TABLE FAFaktury_Zaplaty (
    IdZaplaty int NOT NULL,
    RejestrFaktur varchar(100) NOT NULL,
    NrFaktury int NOT NULL,
    RokSprzedazy int NOT NULL,
    MiesiacSprzedazy int NOT NULL,
    Kwota decimal(18,4) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAFaktury_Zaplaty PRIMARY KEY (IdZaplaty, RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy)
)
GO

CREATE TABLE FAKorNag (
    RejestrKorekt varchar(100) NOT NULL,
    NrKorekty int NOT NULL,
    RokKorekty int NOT NULL,
    MiesiacKorekty int NOT NULL,
    FormatNumeruKorekty varchar(255) NULL,
    ZnakRozdzielajacy varchar(255) NULL,
    RejestrFaktur varchar(255) NULL,
    NrFaktury int NULL,
    RokSprzedazy int NULL,
    MiesiacSprzedazy int NULL,
    DataKorekty datetime NULL,
    SposobZaplaty varchar(255) NULL,
    NazwaSposobuZaplaty varchar(255) NULL,
    TypZaplaty varchar(255) NULL,
    TerminZaplaty datetime NULL,
    WystawilUpowazniony varchar(255) NULL,
    Wydrukowano bit NULL,
    PrzyczynaKorekty varchar(255) NULL,
    PrzetranDoFK bit NULL,
    PlatnikSySlow varchar(255) NULL,
    PlatnikSyKth varchar(255) NULL,
    PlatnikTypKth char(1) NULL,
    PlatnikSyKraj varchar(255) NULL,
    PlatnikNaSkrKth varchar(255) NULL,
    PlatnikNaKth1 varchar(255) NULL,
    PlatnikNaKth2 varchar(255) NULL,
    PlatnikNaKth3 varchar(255) NULL,
    PlatnikNaKth4 varchar(255) NULL,
    PlatnikNaKth5 varchar(255) NULL,
    PlatnikNaKth6 varchar(255) NULL,
    PlatnikKodPoczt varchar(255) NULL,
    PlatnikPoczta varchar(255) NULL,
    PlatnikMiejscowosc varchar(255) NULL,
    PlatnikUlica varchar(255) NULL,
    PlatnikNrDomu varchar(255) NULL,
    PlatnikNrLokalu varchar(255) NULL,
    PlatnikNIP varchar(255) NULL,
    Pole60 varchar(255) NULL,
    TekstDodatkowy varchar(500) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAKorNag PRIMARY KEY (RejestrKorekt, NrKorekty, RokKorekty, MiesiacKorekty)
)
GO

CREATE TABLE FAKorPoz (
    RejestrKorekt varchar(100) NOT NULL,
    NrKorekty int NOT NULL,
    RokKorekty int NOT NULL,
    MiesiacKorekty int NOT NULL,
    Lp int NOT NULL,
    KodCennika varchar(255) NULL,
    NazwaCennika varchar(255) NULL,
    KodPozycjiCennikowej varchar(255) NULL,
    NazwaPozycji1 varchar(255) NULL,
    NazwaPozycji2 varchar(255) NULL,
    NazwaPozycji3 varchar(255) NULL,
    NazwaPozycji4 varchar(255) NULL,
    NazwaPozycji5 varchar(255) NULL,
    JednostkaMiary varchar(255) NULL,
    Ilosc decimal(18,4) NULL,
    Cena decimal(18,4) NULL,
    NettoWartosc decimal(18,4) NULL,
    PozVat varchar(255) NULL,
    VatProcent decimal(18,4) NULL,
    VatWartosc decimal(18,4) NULL,
    SWW varchar(255) NULL,
    SyZak int NULL,
    SyMag int NULL,
    SyMat varchar(255) NULL,
    WyrCen int NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAKorPoz PRIMARY KEY (RejestrKorekt, NrKorekty, RokKorekty, MiesiacKorekty, Lp),
    CONSTRAINT FK_FAKorPoz_FAKorNag FOREIGN KEY (RejestrKorekt, NrKorekty, RokKorekty, MiesiacKorekty) REFERENCES FAKorNag (RejestrKorekt, NrKorekty, RokKorekty, MiesiacKorekty) ON DELETE CASCADE
)
GO

CREATE TABLE FAOper_Rejestr (
    OperLogin varchar(100) NOT NULL,
    RejestrFaktur varchar(100) NOT NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAOper_Rejestr PRIMARY KEY (OperLogin, RejestrFaktur)
)
GO

CREATE TABLE FAParGlob (
    SyParam varchar(100) NOT NULL,
    LpPrezentacji int NULL,
    NaParam varchar(255) NULL,
    WartoscParam varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAParGlob PRIMARY KEY (SyParam)
)
GO

CREATE TABLE FAPozCen (
    KodCennika varchar(100) NOT NULL,
    KodPozycjiCennikowej varchar(100) NOT NULL,
    NazwaPozycji1 varchar(255) NULL,
    NazwaPozycji2 varchar(255) NULL,
    NazwaPozycji3 varchar(255) NULL,
    NazwaPozycji4 varchar(255) NULL,
    NazwaPozycji5 varchar(255) NULL,
    JednostkaMiary varchar(255) NULL,
    VATProcent decimal(18,4) NULL,
    SWW varchar(255) NULL,
    MaxUpust decimal(18,4) NULL,
    Cena1 decimal(18,4) NULL,
    Cena2 decimal(18,4) NULL,
    Cena3 decimal(18,4) NULL,
    Cena4 decimal(18,4) NULL,
    Cena5 decimal(18,4) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAPozCen PRIMARY KEY (KodCennika, KodPozycjiCennikowej)
)
GO

CREATE TABLE FARejNrSyst (
    RejestrFaktur varchar(100) NOT NULL,
    NrSystemu char(1) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FARejNrSyst PRIMARY KEY (RejestrFaktur)
)
GO

CREATE TABLE FARejFakt (
    RejestrFaktur varchar(100) NOT NULL,
    Nazwa varchar(255) NULL,
    SposobNumeracji varchar(255) NULL,
    FormatNumeruFaktury varchar(255) NULL,
    ZnakRozdzielenia varchar(255) NULL,
    RejFiskal bit NULL,
    OdBrutto bit NULL,
    RejWalut bit NULL,
    Zaliczki bit NULL,
    RejKorekt bit NULL,
    NrWlasny bit NULL,
    IleNaWskaznik int NULL,
    WspolnaNumeracja bit NULL,
    TrescDoFK varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FARejFakt PRIMARY KEY (RejestrFaktur)
)
GO

CREATE TABLE FAWykCen (
    KodCennika varchar(100) NOT NULL,
    Nazwa varchar(255) NULL,
    MaxUpust decimal(18,4) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAWykCen PRIMARY KEY (KodCennika)
)
GO

CREATE TABLE FAZaplaty (
    IdZaplaty int IDENTITY(1,1) NOT NULL,
    PlatnikSySlow varchar(255) NULL,
    PlatnikSyKth varchar(255) NULL,
    DataZaplaty datetime NULL,
    KwotaWplaty decimal(18,4) NULL,
    SyWal varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAZaplaty PRIMARY KEY (IdZaplaty)
)
GO

CREATE TABLE FAGCeny (
    SySlow varchar(100) NOT NULL,
    SyKth varchar(100) NOT NULL,
    RokWydaniaNumeru int NOT NULL,
    Numer int NOT NULL,
    Cena decimal(18,4) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAGCeny PRIMARY KEY (SySlow, SyKth, RokWydaniaNumeru, Numer)
)
GO

CREATE TABLE FAGNumer (
    Rok int NOT NULL,
    Numer int NOT NULL,
    DataNumeru datetime NULL,
    Naklad int NULL,
    AktualnyStan int NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAGNumer PRIMARY KEY (Rok, Numer)
)
GO

CREATE TABLE FAGOperac (
    Rok int NOT NULL,
    Numer int NOT NULL,
    SymbDok varchar(100) NOT NULL,
    NrDokum int NOT NULL,
    Ilosc int NULL,
    Cena decimal(18,4) NULL,
    SySlow varchar(255) NULL,
    SyKth varchar(255) NULL,
    WystawilSymbol varchar(255) NULL,
    WystawilNazwa varchar(255) NULL,
    DataWystaw datetime NULL,
    DataZwrotu datetime NULL,
    WystawionaFaktura bit NULL,
    IloscZwrot int NULL,
    OdbieraWZ varchar(255) NULL,
    Oper varchar(255) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_FAGOperac PRIMARY KEY (Rok, Numer, SymbDok, NrDokum)
)
GO

-- Starsze tabele gazet, które kopiuje Start fakturowania gazet (FrmGazetyStart): kontrahent jako rodzaj (RdAnal) i numer analityki (SlAnal).
CREATE TABLE FAGCenyM (
    RdAnal varchar(2) NOT NULL,
    SlAnal int NOT NULL,
    RokWydaniaNumeru int NOT NULL,
    Numer int NOT NULL,
    Cena decimal(14,5) NOT NULL,
    CONSTRAINT PK_FAGCenyM PRIMARY KEY (RdAnal, SlAnal, RokWydaniaNumeru, Numer)
)
GO

CREATE TABLE FAGNumerM (
    Rok int NOT NULL,
    NrNumeru int NOT NULL,
    DataNumeru datetime NOT NULL,
    Naklad int NOT NULL,
    AktualnyStan int NOT NULL,
    CONSTRAINT PK_FAGNumerM PRIMARY KEY (Rok, NrNumeru)
)
GO

CREATE TABLE FAGOperacM (
    Rok int NOT NULL,
    Numer int NOT NULL,
    SymbDok varchar(5) NOT NULL,
    NrDokum int NOT NULL,
    Ilosc int NOT NULL,
    Cena decimal(14,5) NOT NULL,
    RdAnal varchar(2) NOT NULL,
    SlAnal int NOT NULL,
    WystawilSymbol varchar(10) NOT NULL,
    WystawilNazwa varchar(45) NOT NULL,
    DataWystaw datetime NOT NULL,
    DataZwrotu datetime NULL,
    WystawionaFaktura bit NOT NULL,
    IloscZwrot int NOT NULL,
    OdbieraWZ varchar(45) NOT NULL,
    CONSTRAINT PK_FAGOperacM PRIMARY KEY (Rok, Numer, SymbDok, NrDokum)
)
GO

-- Dane instalacyjne: wydruki, które moduł otwiera oknem wydruku Wydruki.dll (FrmWyborUstawien, FrmWydruk), w wykazie
-- wydruków po polsku (tabele wydruków w 010_Wydruki/schema.sql); klucz uprawnienia to prawo funkcji, która je otwiera.
INSERT INTO XWydrukiWykJez (SyJezyka, SymbolModulu, SymbolWydruku, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy, OperZaloz, DataCzasZaloz, Oper, DataCzas) VALUES
('PL', 'FAKT', 'FA-LISTA-01', '1.0', 'Lista niezapłaconych faktur zgodnie z wyborem', '', '', '', 'Lista niezapłaconych faktur zgodnie z wyborem', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FAKT', 'FA-LISTA-02', '1.0', 'Lista niezapłaconych faktur dla wybranego kontrahenta', '', '', '', 'Lista niezapłaconych faktur dla wybranego kontrahenta', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FAKT', 'FA-MELVONIA-01', '1.0', 'Sprzedaż w grupach asortymentowych', '', '', '', 'Sprzedaż w grupach asortymentowych', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FAKT', 'FA-MELVONIA-02', '1.0', 'Sprzedaż w rodzajach asortymentów', '', '', '', 'Sprzedaż w rodzajach asortymentów', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FAKT', 'FA-WYDRSP-01', '1.0', 'Sprzedaż wg asortymentów', '', '', '', 'Sprzedaż wg asortymentów', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FAKT', 'FA-WYDRSP-02', '1.0', 'Sprzedaż wg kontrahentów', '', '', '', 'Sprzedaż wg kontrahentów', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FAKT', 'FA-WYDRSP-03', '1.0', 'Zestawienie sprzedaży wg miesięcy', '', '', '', 'Zestawienie sprzedaży wg miesięcy', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FAKT', 'FA-WYDRSP-04', '1.0', 'Sprzedaż wg form płatności', '', '', '', 'Sprzedaż wg form płatności', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FAKT', 'FA-WYDRSP-05', '1.0', 'Sprzedaż wg handlowców', '', '', '', 'Sprzedaż wg handlowców', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FAKT', 'FA-WYDRUZ-01', '1.0', 'Rejestr faktur za miesiąc', '', '', '', 'Rejestr faktur za miesiąc', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01'),
('PL', 'FAKT', 'FA-WYDRUZ-02', '1.0', 'Rejestr korekt za miesiąc', '', '', '', 'Rejestr korekt za miesiąc', 0, 0, '', 'FAKT-FAKTURY-WIDOK', '', '', '', 'INFRA', '2024-01-01', 'INFRA', '2024-01-01')
GO
