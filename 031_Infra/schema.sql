-- Tabele biblioteki Infralib (031), w postaci SQL Servera, którą czyta też SQLite.

-- Parametry pomocnicze właściciela (login, komputer lub moduł) - Infra.Automaty.UtilParams.
CREATE TABLE UtilParams (
    Login varchar(50) NOT NULL,
    KodParam varchar(20) NOT NULL,
    Wartosc nvarchar(4000) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_UtilParams PRIMARY KEY (Login, KodParam)
)
GO
