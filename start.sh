#!/usr/bin/env bash
# Builds everything, starts the stand-in server (its output goes to server.log), then the stand-in
# phone running the app on this terminal; the server stops when the phone quits.
set -e
cd "$(dirname "$0")"
dotnet build --nologo -v q
dotnet stubs/Server/bin/Debug/net10.0/Server.dll > server.log 2>&1 &
trap 'kill $!' EXIT
for i in $(seq 50); do
  (exec 3<>/dev/tcp/localhost/5080) 2>/dev/null && break
  sleep 0.2
done
dotnet stubs/Device/bin/Debug/net10.0/Device.dll
