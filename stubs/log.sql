-- Stand-in for the monitoring service that writes the log: the Log table that Form1 reads and a
-- small sample of checks, made on the day before the start and on the day of the start, so that
-- the wizard's default time frame (today) finds some. CheckStatus 1 means up.
CREATE TABLE Log (Ressource TEXT, Host TEXT, CheckTime DATETIME, CheckStatus INTEGER);
CREATE TEMP TABLE Sample (Ressource TEXT, Host TEXT, Day INTEGER, Time TEXT, CheckStatus INTEGER);
INSERT INTO Sample VALUES
	('HTTP', 'web01', -1, '10:00:00', 1), ('HTTP', 'web01', -1, '10:05:00', 1), ('HTTP', 'web01', -1, '10:10:00', 0),
	('HTTP', 'web01', -1, '10:15:00', 1), ('HTTP', 'web01', 0, '09:00:00', 1), ('HTTP', 'web01', 0, '09:05:00', 1),
	('HTTP', 'web01', 0, '09:10:00', 1), ('HTTP', 'web01', 0, '09:15:00', 1),
	('FTP', 'web01', -1, '10:00:00', 1), ('FTP', 'web01', -1, '10:05:00', 1), ('FTP', 'web01', -1, '10:10:00', 1),
	('FTP', 'web01', 0, '09:00:00', 1), ('FTP', 'web01', 0, '09:05:00', 0), ('FTP', 'web01', 0, '09:10:00', 0),
	('FTP', 'web01', 0, '09:15:00', 1),
	('MySQL', 'db01', -1, '10:00:00', 0), ('MySQL', 'db01', -1, '10:05:00', 0), ('MySQL', 'db01', -1, '10:10:00', 1),
	('MySQL', 'db01', 0, '09:00:00', 1), ('MySQL', 'db01', 0, '09:05:00', 1), ('MySQL', 'db01', 0, '09:10:00', 1),
	('MySQL', 'db01', 0, '09:15:00', 0);
INSERT INTO Log SELECT Ressource, Host, date('now', 'localtime', Day || ' days') || ' ' || Time, CheckStatus
	FROM Sample ORDER BY Day, Time;
