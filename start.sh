#!/usr/bin/env bash
# Builds the program and the stand-ins, starts the stand-ins on this machine, then the program
# with its requests going through the ad platform stand-in (http_proxy). Under a machine with no
# display, run it as: xvfb-run -a ./start.sh
set -euo pipefail
cd "$(dirname "$0")"
for p in src/BaiduHelperV2.csproj stubs/AdPlatform/AdPlatform.csproj stubs/HelperService/HelperService.csproj stubs/SmtpSink/SmtpSink.csproj; do
    dotnet build -v q -nologo "$p"
done
out=bin/Debug/net48
(cd stubs/AdPlatform/$out && exec mono AdPlatform.exe) &
(cd stubs/HelperService/$out && exec mono HelperService.exe) &
(cd stubs/SmtpSink/$out && exec mono SmtpSink.exe) &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
sleep 3
cd src/$out
http_proxy=http://127.0.0.1:18080 MONO_IOMAP=all mono BdV2.exe
