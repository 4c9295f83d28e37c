#!/bin/bash
# Builds the client and the stand-in platform server, starts the server on 127.0.0.1:18080 and runs the
# client against it under mono; the server stops when the client exits. Headless: xvfb-run -a stubs/run.sh
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
dotnet build "$root/src/memberClient.csproj"
dotnet build "$root/stubs/PlatformServer/PlatformServer.csproj"
cd "$root/stubs/PlatformServer/bin/Debug/net48"
mono PlatformServer.exe 18080 </dev/null &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 1 60); do
    curl -sf http://127.0.0.1:18080/update/api.txt >/dev/null && break
    sleep 0.5
done
cd "$root/src/bin/Debug/net48"
export MONO_IOMAP=all
mono memberClient.exe
