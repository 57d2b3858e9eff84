#!/bin/sh
# Builds iTranslator and the stand-in translation service (stubs/TranslationServer), starts the
# stand-in in the background, then the program; the stand-in stops when the program exits.
set -e
top=$(cd "$(dirname "$0")" && pwd)
dotnet build "$top/src" -v q -nologo
dotnet build "$top/stubs/TranslationServer" -v q -nologo
mono "$top/stubs/TranslationServer/bin/Debug/net48/TranslationServer.exe" &
server=$!
trap 'kill $server' EXIT
mono "$top/src/bin/Debug/net48/iTranslator.exe"
