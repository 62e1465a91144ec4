-- Schema of the client's local database, dbconfig.mdb (an SQLite file), created when the file is missing.
CREATE TABLE tbl_properties (Version TEXT);
INSERT INTO tbl_properties (Version) VALUES ('1.0.0.0');
CREATE TABLE tbl_Account (id INTEGER PRIMARY KEY AUTOINCREMENT, tLogin TEXT UNIQUE, tPassword TEXT, tEmail TEXT, bEmailReport INTEGER DEFAULT 0, tRecoveryPath TEXT, nAsyncThreads INTEGER DEFAULT 15);
CREATE TABLE tbl_Config (tKey TEXT PRIMARY KEY, tValue TEXT);
CREATE TABLE tbl_ProtectList (tLogin TEXT, tPath TEXT, bFolder INTEGER, bLive INTEGER);
CREATE TABLE tbl_liveBackupFilesToBeProcessed (id INTEGER PRIMARY KEY AUTOINCREMENT, tLogin TEXT, tFileName TEXT, tDateChanged DATETIME);
CREATE TABLE tbl_Recover (id_account INT, tSysName TEXT, tClientFname TEXT, tSpace INT, nVer INT, tDateClient DATETIME, tVlistpk TEXT, tDeltapk TEXT);
