-- The attendance database: the tables and columns that SyncWS reads and writes.
-- Plain SQL that SQL Server and the stand-in in stubs/SqlServer both take.
CREATE TABLE Settings (CompType int, CompName nvarchar(100), CompAddress nvarchar(100), CompTel nvarchar(20), CompFax nvarchar(20), CompMail nvarchar(100), DocDownRem nvarchar(200), WorkYear int, WorkMonth int, AdminPassword nvarchar(50), AttEditPassword nvarchar(50));
CREATE TABLE Workers (WorkerNum int, Name nvarchar(50), Family nvarchar(50), WorkerID nvarchar(20), StatusCode int);
CREATE TABLE WorkSched (WorkerNum int, DayFullDate date, DayOffType int, Hours float);
CREATE TABLE WorkSched_Hours (WorkerNum int, WorkDay date, HourIn nvarchar(5), HourOut nvarchar(5), WorkProject int);
