-- Stand-in for the Mikro ERP system database MikroDB_V16: only VERI_TABANLARI, the list of company databases.
CREATE TABLE dbo.VERI_TABANLARI (db_RECno int IDENTITY(1,1) NOT NULL PRIMARY KEY, db_kod nvarchar(25) NOT NULL, db_isim nvarchar(127) NOT NULL);
CREATE UNIQUE INDEX NDX_VERI_TABANLARI_01 ON dbo.VERI_TABANLARI (db_kod);
INSERT INTO dbo.VERI_TABANLARI (db_kod, db_isim) VALUES (N'DEMO', N'DEMO TİCARET A.Ş.');
