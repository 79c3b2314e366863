#!/usr/bin/env bash
# Buduje i uruchamia Screen Cap pod Mono (na maszynie z ekranem), z tym, czego potrzebuje ze stubs/.
set -e
cd "$(dirname "$0")"
dotnet build 003_ScreenCap/ScreenCap.csproj -nologo -v q
# Klucz Run z HKCU istnieje w każdym Windows; w rejestrze Mono trzeba go utworzyć.
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
export MONO_IOMAP=all
exec mono 003_ScreenCap/bin/Debug/net48/ScreenCap.exe "$@"
