#!/usr/bin/env bash
# The start command (after bash build.sh): the SQL Server stand-in on a new demo database, then the
# example under the current DISPLAY, its connection read from a copy of registry/ through MONO_REGISTRY_PATH.
set -euo pipefail
cd "$(dirname "$0")/.."
work=$(mktemp -d)
cp -r registry "$work/registry"
python3 -c 'import sqlite3, sys; sqlite3.connect(sys.argv[1]).executescript(open("src/schema.sql").read() + open("examples/demo.sql").read())' "$work/demo.db"
python3 stubs/sqlserver/tds_server.py 14333 "$work/demo.db" &
server=$!
trap 'kill $server; rm -rf "$work"' EXIT
until python3 -c "import socket; socket.create_connection(('127.0.0.1', 14333)).close()" 2>/dev/null; do sleep 0.2; done
MONO_REGISTRY_PATH="$work/registry" mono examples/bin/Release/net48/Example.exe
