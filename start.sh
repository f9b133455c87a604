#!/bin/bash
# Starts the keypad with the stand-ins of stubs/: the central on port 4108 (user ADMIN, password 1234,
# secure link) and the web check on port 4180, which http_proxy points the program's web check at.
set -e
cd "$(dirname "$0")"
dotnet build src/Alnenex.Ikey.csproj -v q -nologo
dotnet build stubs/Central.csproj -v q -nologo
mono stubs/bin/Debug/net48/Central.exe 4108 ADMIN 1234 secure 4180 &
central=$!
trap 'kill $central' EXIT
# The site "Centrale" points the program at the stand-in; the page opens on the first site.
mkdir -p sites
[ -e sites/Centrale.iki ] || printf '127.0.0.1\n4108\nADMIN\n1234\n' > sites/Centrale.iki
export http_proxy=http://127.0.0.1:4180/
if [ -n "$DISPLAY" ]; then run=; else run="xvfb-run -a"; fi
$run mono src/bin/Debug/net48/Alnenex.Ikey.exe
