#!/usr/bin/env bash
# Builds everything, starts the stand-in for the platform (stubs/PlatformServer) on 127.0.0.1 and
# the program pointed at it, on the current display. The port may be given: bash start.sh 8089
# (the stand-in ends with the program unless it was already running).
set -e
cd "$(dirname "$0")"
port=${1:-8089}
dotnet build WebWeaverConnect.sln -v q -nologo
# A stand-in that already runs on the port is used as it is, with the accounts and tokens it holds.
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    mono stubs/PlatformServer/bin/Debug/net48/PlatformServer.exe "$port" &
    trap 'kill $!' EXIT
    sleep 1
fi
# The built program's ServerUrl setting is pointed at the stand-in; the source stays as it is.
sed -i "s#<value>http[^<]*</value>#<value>http://127.0.0.1:$port/</value>#" src/WebWeaverConnect/bin/Debug/net48/WebWeaverConnect.exe.config
MONO_IOMAP=all mono src/WebWeaverConnect/bin/Debug/net48/WebWeaverConnect.exe
