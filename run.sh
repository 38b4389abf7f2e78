#!/usr/bin/env bash
# Builds the module and runs it on the SQL Server replacement (stubs/SqlServer), started here on
# 127.0.0.1 with db/schema.sql and any data files named, and stopped at the end.
#   bash run.sh test                 builds everything and runs the tests
#   bash run.sh start [data.sql ...]  starts the program
set -u
cd "$(dirname "$0")"
mode=${1:-start}
shift
export MONO_IOMAP=all
dotnet build stubs/SqlServer -nologo -v q || exit 1
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 db/schema.sql "$@" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 100); do (echo >/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
if [ "$mode" = test ]; then
    timeout -k 10 1800 xvfb-run -a dotnet test ReportTests --blame-hang-timeout 120s
else
    dotnet build src -nologo -v q && mono src/bin/Debug/net48/SolvoRio.SyriTia.Report.exe
fi
