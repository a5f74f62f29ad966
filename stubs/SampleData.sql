-- A company and three workers for trying SyncWS on the stand-ins.
INSERT INTO Settings (CompType, CompName, WorkYear, WorkMonth, AdminPassword, AttEditPassword) VALUES (0, 'Slim Demo', 2026, 12, '', '');
INSERT INTO Workers (WorkerNum, Name, Family, WorkerID, StatusCode) VALUES (1, 'Dana', 'Levi', '012345678', 0), (2, 'Avi', 'Cohen', '023456789', 0), (3, 'Noa', 'Mizrahi', '034567891', 1);
