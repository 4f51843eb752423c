#!/usr/bin/env bash
# The test command: builds, starts the SQL Server stand-in on a new database and a copy of the
# registry settings, runs the tests under Mono and Xvfb, then stops the stand-in.
set -euo pipefail
cd "$(dirname "$0")/.."
bash build.sh
work=$(mktemp -d)
cp -r registry "$work/registry"
python3 stubs/sqlserver/tds_server.py 14333 "$work/test.db" &
server=$!
trap 'kill $server; rm -rf "$work"' EXIT
until python3 -c "import socket; socket.create_connection(('127.0.0.1', 14333)).close()" 2>/dev/null; do sleep 0.2; done
MONO_REGISTRY_PATH="$work/registry" xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Release/net48/CommonComponents.Tests.dll -noshadow "$@"
