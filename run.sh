#!/usr/bin/env bash
# Arranca el programa sobre un interno: ./run.sh [interno]
set -e
cd "$(dirname "$0")"
./db.sh
dotnet build src/CertificadoOrigenDigital.csproj -v q -nologo
export MONO_IOMAP=all
exe=src/bin/Debug/net48/CertificadoOrigenDigital.exe
if [ -n "$DISPLAY" ]; then mono "$exe" "$@"; else xvfb-run -a mono "$exe" "$@"; fi
