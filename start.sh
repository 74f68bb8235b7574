#!/usr/bin/env bash
# Builds the program, lays out the device's folder /FlashDisk/BT_FILES/drv1/ACME (data files
# already there are kept) and starts the program on the current display. Scans are read from
# standard input, one line a scan.
set -e
cd "$(dirname "$0")"
dotnet build src -c Release -v q -nologo >&2
OUT=src/bin/Release/net48
APP=/FlashDisk/BT_FILES/drv1/ACME
mkdir -p "$APP/in" "$APP/out"
find "$OUT" -maxdepth 1 -type f -exec cp {} "$APP/" \;
for f in "$OUT"/in/*; do
    [ -e "$APP/in/$(basename "$f")" ] || cp "$f" "$APP/in/"
done
[ -e "$APP/ACMEDB.db" ] || sqlite3 "$APP/ACMEDB.db" < "$APP/ACMEDB.sql"
MONO_IOMAP=all exec mono "$APP/ACME.exe"
