-- SQL Server stand-in, Portal database: E-signatures and report history
CREATE TABLE ESignature (
    ESignatureId integer PRIMARY KEY AUTOINCREMENT,
    QuoteId int NOT NULL,
    "Key" varchar(200),
    Signature varchar(max),
    IPAddress varchar(50),
    SignedOn datetimeoffset NOT NULL
);
CREATE TABLE ReportHistory (
    ReportHistoryId integer PRIMARY KEY AUTOINCREMENT,
    QuoteId int NOT NULL,
    ReportTypeId int NOT NULL,
    ReportData varchar(max),
    DateAdded datetime NOT NULL DEFAULT (strftime('%Y-%m-%d %H:%M:%f','now'))
);
GO
CREATE PROCEDURE Portal.InsertESignature AS
INSERT INTO ESignature (QuoteId, "Key", Signature, IPAddress, SignedOn) VALUES (@QuoteId, @Key, @Signature, @IPAddress, @SignedOn);
SELECT last_insert_rowid();
GO
-- no @QuoteId (quote id 0) answers no signatures
CREATE PROCEDURE Portal.SelectESignaturesByQuoteId AS
SELECT ESignatureId, QuoteId, "Key", Signature, IPAddress, SignedOn FROM ESignature WHERE QuoteId = @QuoteId ORDER BY ESignatureId;
GO
CREATE PROCEDURE Portal.InsertReportHistory AS
INSERT INTO ReportHistory (QuoteId, ReportTypeId, ReportData) VALUES (@QuoteId, @ReportTypeId, @ReportData);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE Portal.SelectReportData AS
SELECT ReportData FROM ReportHistory WHERE ReportHistoryId = @ReportHistoryId;
GO
