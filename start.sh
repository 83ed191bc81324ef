#!/usr/bin/env bash
# Serves the site at http://127.0.0.1:8080/: Mono's FastCGI server for src/ on 127.0.0.1:9000 and
# nginx in front of it. Stays in the foreground; stopping it stops both.
set -e
cd "$(dirname "$0")"
[ -f src/App_Data/bdNova.db ] || sqlite3 src/App_Data/bdNova.db < src/App_Data/bdNova.sql
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf &
wait -n
