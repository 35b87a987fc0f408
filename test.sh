#!/bin/bash
# Builds everything and runs all the tests under Xvfb.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build FenleTro.sln
# SQL Server stand-in on 127.0.0.1:1433 with a fresh data folder for this run
SQL_DATA=$(mktemp -d)
python3 stubs/sqlserver/server.py --data "$SQL_DATA" > "$SQL_DATA/server.log" 2>&1 &
SQL_PID=$!
trap 'kill $SQL_PID 2>/dev/null; rm -rf "$SQL_DATA"' EXIT
for i in $(seq 50); do
  (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break
  kill -0 $SQL_PID 2>/dev/null || { cat "$SQL_DATA/server.log"; exit 1; }
  sleep 0.2
done
xvfb-run -a dotnet test FenleTro.sln --no-build "$@"
