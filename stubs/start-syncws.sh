#!/bin/bash
# Starts SyncWS on this machine with its stand-ins: the SQL Server stand-in, with the database
# WorkSchedule made from 003_SyncWS/db/schema.sql and stubs/SampleData.sql at the first start;
# the clock's punches in /tmp/SyncWS/clock.txt (a copy of stubs/clock.txt); stubs/WS_Settings.ini
# beside SyncWS.exe. Needs a display (xvfb-run where there is none).
set -e
cd "$(dirname "$0")/.."
dotnet build SyncWS.slnx -v q -nologo
mkdir -p /tmp/SyncWS
Server="dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --data /tmp/SyncWS/data"
if [ ! -e /tmp/SyncWS/data/WorkSchedule.sqlite ]; then
  $Server --script WorkSchedule 003_SyncWS/db/schema.sql
  $Server --script WorkSchedule stubs/SampleData.sql
fi
[ -e /tmp/SyncWS/clock.txt ] || cp stubs/clock.txt /tmp/SyncWS/clock.txt
$Server > /tmp/SyncWS/server.log 2>&1 &
trap "kill $!" EXIT
sleep 3
cp stubs/WS_Settings.ini 003_SyncWS/src/SyncWS/bin/Debug/net48/
ZKEM_CLOCK_FILE=/tmp/SyncWS/clock.txt MONO_IOMAP=all mono 003_SyncWS/src/SyncWS/bin/Debug/net48/SyncWS.exe
