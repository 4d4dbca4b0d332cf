#!/usr/bin/env bash
# Compila la solución y corre las pruebas (MariaDB en 127.0.0.1 con el esquema, ventanas bajo Xvfb).
set -e
cd "$(dirname "$0")"
./db.sh
export MONO_IOMAP=all
dotnet build CertificadoOrigenDigital.sln
xvfb-run -a dotnet test CertificadoOrigenDigital.sln --no-build
