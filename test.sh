#!/usr/bin/env bash
# Buduje program i uruchamia wszystkie testy pod Xvfb, z własnym, pustym katalogiem domowym
# (rejestr Mono, Pictures i config testów nie dotykają tych użytkownika).
set -e
cd "$(dirname "$0")"
dotnet build tests/ScreenCap.Tests -nologo -v q
dom=$(mktemp -d)
trap 'rm -rf "$dom"' EXIT
HOME="$dom" DOTNET_CLI_HOME="$dom" MONO_IOMAP=all PATH="$PWD/stubs:$PATH" \
  xvfb-run -a -s "-screen 0 1280x800x24" dotnet test tests/ScreenCap.Tests --no-build -nologo --logger "console;verbosity=normal"
