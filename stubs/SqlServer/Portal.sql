-- The Portal database of the SQL Server stand-in (SQLite dialect). Batches are separated by GO lines;
-- "CREATE PROCEDURE name AS body" defines a procedure, every other batch runs once at start-up.

-- Settings
CREATE TABLE ApplicationSetting (
    ApplicationSettingId integer PRIMARY KEY AUTOINCREMENT,
    SettingKey varchar(200) NOT NULL UNIQUE,
    SettingValue varchar(2000)
);
INSERT INTO ApplicationSetting (SettingKey, SettingValue) VALUES
    ('Quote.Ekey', 'AlmeLio-Portal-Quote-Key-2026'),
    ('FromDate', '30');
GO
CREATE PROCEDURE Portal.SelectApplicationSetting AS
SELECT SettingValue FROM ApplicationSetting WHERE SettingKey = @SettingKey;
GO
