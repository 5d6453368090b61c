-- Schema of the attendance database and its first data, as the stand-in SQL Server applies it to a
-- new data file. Column types are SQL Server's names; ID INTEGER PRIMARY KEY is an int identity.
CREATE TABLE Wy_admin (ID INTEGER PRIMARY KEY, Yhm nvarchar(200), mm nvarchar(200), Xm nvarchar(200), Bmid int, Email nvarchar(200));
CREATE TABLE Wy_bm (ID INTEGER PRIMARY KEY, bm nvarchar(200));
CREATE TABLE Wy_kqsj (ID INTEGER PRIMARY KEY, Swsb1 datetime, Swsb2 datetime, Swxb1 datetime, Swxb2 datetime, Xwsb1 datetime, Xwsb2 datetime, Xwxb1 datetime, Xwxb2 datetime);
CREATE TABLE Wy_rjzc (ID INTEGER PRIMARY KEY, jqm nvarchar(200), zcm nvarchar(200));
CREATE TABLE Wy_user (ID INTEGER PRIMARY KEY, Yhm nvarchar(200), jym nvarchar(200), Xm nvarchar(200), Bmid int, Email nvarchar(200), Dlcs int, Mac nvarchar(200), Issh bit);
-- Wy_ygkq.ID is a bigint identity: the trigger numbers each new row by its rowid.
CREATE TABLE Wy_ygkq (ID bigint PRIMARY KEY, yhid int, swsb datetime, swxb datetime, xwsb datetime, xwxb datetime, xm nvarchar(200), bm nvarchar(200), khn int, khy int, khxqj nvarchar(200));
CREATE TRIGGER Wy_ygkq_identity AFTER INSERT ON Wy_ygkq WHEN NEW.ID IS NULL
BEGIN UPDATE Wy_ygkq SET ID = NEW.rowid WHERE rowid = NEW.rowid; END;

-- The default administrator admin; the password admin123 is stored as webncxk_class.Encrypt gives it.
INSERT INTO Wy_admin (Yhm, mm, Xm, Email) VALUES ('admin', 'gmiX0CF9jYwfLqle8ErVbg==', '管理员', 'admin@localhost');
-- The four clock-in windows: morning in and out, afternoon in and out.
INSERT INTO Wy_kqsj (Swsb1, Swsb2, Swxb1, Swxb2, Xwsb1, Xwsb2, Xwxb1, Xwxb2) VALUES
 ('1900-01-01 07:00:00', '1900-01-01 09:00:00', '1900-01-01 11:30:00', '1900-01-01 11:59:00',
  '1900-01-01 13:00:00', '1900-01-01 14:00:00', '1900-01-01 17:00:00', '1900-01-01 19:00:00');
-- The first department, so the departments grid shows a row with its add box.
INSERT INTO Wy_bm (bm) VALUES ('办公室');
-- Registration: no valid registration code, so the licence check counts unregistered use.
INSERT INTO Wy_rjzc (jqm, zcm) VALUES ('未注册', '未注册');
