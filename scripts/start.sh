#!/usr/bin/env bash
# Starts the program: PostgreSQL and the server stand-in (if not running), then the client under Mono.
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh
bash scripts/services.sh
dotnet build Selvatec/Selvatec.csproj -v q -nologo >/dev/null
cd Selvatec/bin/Debug/net48
MONO_IOMAP=all exec mono Selvatec.exe "$@"
