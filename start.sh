#!/usr/bin/env bash
# Builds, creates src/App_Data/EvreTix.db when it is missing, and serves src/ on 127.0.0.1:8080 until Ctrl-C.
set -eu
cd "$(dirname "$0")"
dotnet build -nologo -v q
[ -f src/App_Data/EvreTix.db ] || sqlite3 src/App_Data/EvreTix.db < src/App_Data/schema.sql
run=$(mktemp -d)
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 & fcgi=$!
nginx -p "$run" -c "$PWD/nginx.conf" & web=$!
trap 'kill $fcgi $web; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "Serving on http://127.0.0.1:8080/ (Ctrl-C stops)"
wait
