-- Tables of the MELVONIA warehouse database (parameter EMATSQL, a second SQL Server database) that the
-- sales reports of CntrlWydrukiMELVONIA read beside the invoices (FAFaktPoz/FAKorPoz.DajPozycjeMelvonia...:
-- "<database>.dbo.Table"), written from those queries.
CREATE TABLE SZakl (
    SyZak int NOT NULL,
    NaZak varchar(50) NULL,
    CONSTRAINT PK_SZakl PRIMARY KEY (SyZak)
)
GO
CREATE TABLE SMag (
    SyZak int NOT NULL,
    SyMag int NOT NULL,
    NaMag varchar(50) NULL,
    CONSTRAINT PK_SMag PRIMARY KEY (SyZak, SyMag)
)
GO
CREATE TABLE SGrup (
    SyGrup varchar(10) NOT NULL,
    NaGrup varchar(50) NULL,
    CONSTRAINT PK_SGrup PRIMARY KEY (SyGrup)
)
GO
CREATE TABLE SRoAs (
    RoAs varchar(10) NOT NULL,
    NaRoAs varchar(50) NULL,
    CONSTRAINT PK_SRoAs PRIMARY KEY (RoAs)
)
GO
CREATE TABLE KaIM (
    SyMat varchar(20) NOT NULL,
    WyrCen int NOT NULL,
    SyGrup varchar(10) NULL,
    NaMat varchar(100) NULL,
    RoAs varchar(10) NULL,
    CenaEw decimal(15, 4) NULL,
    CONSTRAINT PK_KaIM PRIMARY KEY (SyMat, WyrCen)
)
GO
CREATE TABLE KaMa (
    SyZak int NOT NULL,
    SyMag int NOT NULL,
    SyMat varchar(20) NOT NULL,
    WyrCen int NOT NULL,
    SyGrup varchar(10) NULL,
    CenaEw decimal(15, 4) NULL,
    CenaUm_Fabr decimal(15, 4) NULL,
    CenaSp1 decimal(15, 4) NULL,
    CenaSp2 decimal(15, 4) NULL,
    CenaSp3 decimal(15, 4) NULL,
    IBZOO decimal(15, 4) NULL,
    WBZOO decimal(15, 2) NULL,
    IloDysP decimal(15, 4) NULL,
    IloDysR decimal(15, 4) NULL,
    CONSTRAINT PK_KaMa PRIMARY KEY (SyZak, SyMag, SyMat, WyrCen)
)
GO
CREATE TABLE [Tran] (
    SyZak int NOT NULL,
    SyMag int NOT NULL,
    SyDok varchar(3) NOT NULL,
    NrDok int NOT NULL,
    SyMat varchar(20) NOT NULL,
    WyrCen int NOT NULL,
    Ilo decimal(15, 4) NULL,
    CenaEw decimal(15, 4) NULL
)
GO
