-- Tabele modułu księgowego (NFK.dll), napisane z SQL w kodzie (FKParGlob, XSlOdsetek, CntrlListaKontrahentow).

-- Parametry globalne księgowości (05AktTPK, 02DlSynt, 10ZnakR, 100Odsetki, ...), po okresie obrachunkowym.
CREATE TABLE FKParGlob (
    OkresO int NOT NULL,
    SyParam varchar(20) NOT NULL,
    TekstParam varchar(255) NULL,
    CONSTRAINT PK_FKParGlob PRIMARY KEY (OkresO, SyParam)
)
GO
