-- InfraErp.dll (015): the table its contractor calls add beside GarmeTor's and Faktura's tables, as XSlKthExtId
-- (GarmeTor) names it: the outside program's identifiers of a contractor (ExtId1 = the outside key, rs_ID).

CREATE TABLE XSlKthExtId (
    SySlow varchar(3) NOT NULL,
    SyKth varchar(20) NOT NULL,
    ExtId1 varchar(50) NULL,
    ExtId2 varchar(50) NULL,
    ExtId3 varchar(50) NULL,
    ExtId4 varchar(50) NULL,
    Oper varchar(20) NULL,
    DataCzas datetime NULL,
    CONSTRAINT PK_XSlKthExtId PRIMARY KEY (SySlow, SyKth)
)
GO
