-- Tabela bazy programu ZENTENOR (Magic; parametr INFRA 710ConStr, druga baza SQL Servera), którą rozdzielnik kosztów
-- (CntrlRozdzielnikKosztow przez AMDefKont.cs) czyta przy imporcie wskaźników i zapisuje przy ich akceptacji.
CREATE TABLE AMDefKont (
    Rok int NOT NULL,
    Mies int NOT NULL,
    KRST int NOT NULL,
    NrInw varchar(255) NOT NULL,
    NrKol int NOT NULL,
    MPKSKUP varchar(255) NULL,
    MPKNSKUP varchar(255) NULL,
    UdzialProcent decimal(18,4) NULL,
    RokS int NULL,
    GrNum varchar(255) NULL,
    NrDok int NULL,
    CONSTRAINT PK_AMDefKont PRIMARY KEY (Rok, Mies, KRST, NrInw, NrKol)
)
GO
