-- Tabele modułu CZYNSZE (Czynsze.dll), napisane z SQL w kodzie.

-- CZParGlob: parametry globalne czynszów (CZParGlob.cs)
CREATE TABLE CZParGlob (
    SyParam varchar(50) NOT NULL PRIMARY KEY,
    LpPrezentacji int NULL,
    NaParam varchar(255) NULL,
    WartoscParam varchar(255) NULL,
    Oper varchar(50) NULL,
    DataCzas datetime NULL
);
