#!/bin/bash
# Builds the site, makes its database when it is missing, and serves it on http://localhost:$PORT/
# (nginx in front of fastcgi-mono-server4) until Ctrl-C. ROOT, the web root, is src/ unless set.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
ROOT=$(realpath "${ROOT:-src}")
dotnet build SyriTia.csproj -nologo -v q -p:OutputPath="$ROOT/bin/"
[ -f "$ROOT/App_Data/syritia.db" ] || sqlite3 "$ROOT/App_Data/syritia.db" < src/App_Data/schema.sql
RUN=$(mktemp -d)
chmod 755 "$RUN"
sed "s|@PORT@|$PORT|;s|@FCGI@|$((PORT + 1))|;s|@ROOT@|$ROOT|" nginx.conf > "$RUN/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$RUN"' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:$((PORT + 1)) &
nginx -p "$RUN" -c "$RUN/nginx.conf" -e stderr &
echo "SyriTia: http://localhost:$PORT/"
wait
