#!/usr/bin/env bash
# Installs what this machine lacks (Mono, libgdiplus, Xvfb), builds the library, its tests and its
# example, and the kernel32 INI stand-in, which goes beside each program so Mono finds it.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! ldconfig -p | grep -q libgdiplus; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete libgdiplus xvfb xauth >/dev/null
fi
cc -shared -fPIC -O2 -o stubs/kernel32/libkernel32.so stubs/kernel32/kernel32.c
for project in tests examples; do
    dotnet build "$project" -c Release -nologo -v q
    cp stubs/kernel32/libkernel32.so "$project/bin/Release/net48/"
done
