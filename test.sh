#!/bin/bash
# Builds every part and runs all tests, with what they need: a display (Xvfb), the SQL Server
# stand-in on 127.0.0.1 (its data in a new temporary folder) and MONO_IOMAP=all.
set -e
cd "$(dirname "$0")"
dotnet build SyncWS.slnx -nologo -v q
Data=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --data "$Data" > "$Data/server.log" 2>&1 &
trap "kill $!" EXIT
for i in $(seq 50); do grep -q listening "$Data/server.log" && break; sleep 0.2; done
MONO_IOMAP=all xvfb-run -a dotnet test SyncWS.slnx --no-build
