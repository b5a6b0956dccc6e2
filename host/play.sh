#!/usr/bin/env bash
# Starts the game's server stand-in on 127.0.0.1:8081, then the game (the host), which reads typed
# commands on standard input; the server stops when the game ends. Arguments go to the host.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/GameServer/GameServer.csproj -v q -nologo -clp:NoSummary >/dev/null
dotnet build host/Host.csproj -v q -nologo -clp:NoSummary >/dev/null
mkdir -p run
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --battles > run/server.log 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/8081) 2>/dev/null; do sleep 0.2; done
dotnet host/bin/Debug/net10.0/Host.dll "$@"
