#!/usr/bin/env bash
# Starts one of the programs with what the installer and Windows would have given it (stubs/):
#   bash start.sh httpZip|IIS7ConfigUtil|IISManager [ARGS...]
# The first start creates run/start/: registry (MONO_REGISTRY_PATH), Windows/System32/inetsrv/config
# with the sample IIS config, inetpub/ (SystemDrive), services/ with W3SVC and IISADMIN running,
# httpZip/ (ProgFiles, with the shipped data files) and path/regedit.exe (the regedit stand-in).
set -euo pipefail
cd "$(dirname "$0")"
ROOT="$PWD" R="$PWD/run/start" PROGRAM="${1:?usage: bash start.sh httpZip|IIS7ConfigUtil|IISManager [ARGS...]}"
shift
[ -f "bin/$PROGRAM.exe" ] && [ -f bin/regedit.exe ] || dotnet build httpZip.slnx -nologo -v q
export MONO_REGISTRY_PATH="$R/registry" MONO_IOMAP=all windir="$R/Windows" SystemDrive="$R" \
       HTTPZIP_SERVICES="$R/services" PATH="$R/path:$PATH"
if [ ! -d "$R" ]; then
    mkdir -p "$R/registry" "$R/Windows/System32/inetsrv/config" "$R/inetpub/wwwroot" "$R/inetpub/shop" \
             "$R/services" "$R/httpZip" "$R/path"
    cp stubs/setup/applicationHost.config stubs/setup/administration.config "$R/Windows/System32/inetsrv/config/"
    echo Running > "$R/services/W3SVC"
    echo Running > "$R/services/IISADMIN"
    cp bin/*.txt "$R/httpZip/" 2>/dev/null || true
    printf '#!/bin/sh\nexec mono "%s/bin/regedit.exe" "$@"\n' "$ROOT" > "$R/path/regedit.exe"
    chmod +x "$R/path/regedit.exe"
    mono bin/regedit.exe /s stubs/setup/httpZip.reg
    printf 'Windows Registry Editor Version 5.00\n\n[HKEY_LOCAL_MACHINE\\SOFTWARE\\Melvevio\\httpZip\\Value]\n"ProgFiles"="%s"\n' \
        "$R/httpZip" > "$R/progfiles.reg"
    mono bin/regedit.exe /s "$R/progfiles.reg"
fi
case "$PROGRAM" in
    httpZip|IISManager) exec xvfb-run -a mono "bin/$PROGRAM.exe" "$@" ;;
    *) exec mono "bin/$PROGRAM.exe" "$@" ;;
esac
