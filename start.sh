#!/usr/bin/env bash
# Buduje i uruchamia Screen Cap pod Mono (na maszynie z ekranem), z tym, czego potrzebuje ze stubs/:
# zastępnikiem serwera zdjęć i aktualizacji na 127.0.0.1 (port SCREENCAP_PORT, domyślnie 8765)
# oraz zastępnikami powłoki na początku PATH (ich log: ZASTEPNIKI_LOG).
set -e
cd "$(dirname "$0")"
dotnet build 003_ScreenCap/ScreenCap.csproj -nologo -v q
wyjscie=003_ScreenCap/bin/Debug/net48
port=${SCREENCAP_PORT:-8765}
# Klucz Run z HKCU istnieje w każdym Windows; w rejestrze Mono trzeba go utworzyć.
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
# Ustawienia adresów wskazują zastępnik serwera (drugi start używa już działającego).
sed -i -e "s|\(key=\"serwer_zdjec\" value=\"\)[^\"]*|\1http://127.0.0.1:$port/3/upload.xml|" \
       -e "s|\(key=\"serwer_aktualizacji\" value=\"\)[^\"]*|\1http://127.0.0.1:$port/download/screencap/|" \
       "$wyjscie/ScreenCap.exe.config"
python3 stubs/serwer.py --port "$port" 2>/dev/null &
serwer=$!
trap 'kill $serwer 2>/dev/null || true' EXIT
export PATH="$PWD/stubs:$PATH"
export ZASTEPNIKI_LOG="${ZASTEPNIKI_LOG:-${TMPDIR:-/tmp}/screencap-powloka.log}"
export MONO_IOMAP=all
# Mono podaje nazwę cudzego procesu po pliku programu uruchomieniowego: kopia mono o nazwie
# ScreenCap sprawia, że kopie programu widzą się po nazwie, jak w Windows (jedna kopia naraz).
[ "$wyjscie/ScreenCap" -nt "$(readlink -f "$(command -v mono)")" ] || cp "$(readlink -f "$(command -v mono)")" "$wyjscie/ScreenCap"
"$wyjscie/ScreenCap" "$wyjscie/ScreenCap.exe" "$@"
