#!/usr/bin/env bash
# Starts the app: builds, starts the site's replacement on 127.0.0.1 (port SITE_PORT, default
# 5080), runs the phone stand-in against it with commands from standard input, and stops the
# site when the phone stand-in ends.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/Site/Site.csproj -v q -nologo -clp:NoSummary >&2
dotnet build stubs/Phone/Phone.csproj -v q -nologo -clp:NoSummary >&2
port="${SITE_PORT:-5080}"
dotnet stubs/Site/bin/Debug/net10.0/Site.dll "$port" >/dev/null &
site=$!
trap 'kill $site 2>/dev/null' EXIT
for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.1; done
ZOOMINSTA_SITE="http://127.0.0.1:$port/" dotnet stubs/Phone/bin/Debug/net10.0/Phone.dll
