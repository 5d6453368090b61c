#!/usr/bin/env bash
# bash run.sh build | start | stop | test
#   build: the site into site/bin, the SQL Server stand-in, and the page scripts from npm.
#   start: the SQL Server stand-in, mono-fastcgi-server4 and nginx; prints the address to open.
#   test:  build, then the tests in tests/ (they start and stop the site themselves).
# Settings: WYKQ_HOST (127.0.0.1), WYKQ_PORT (8080), WYKQ_FCGI_PORT (9000),
#           WYKQ_DATA (data/wykq.db), WYKQ_RUN (run/). SQL Server's port, 14330, is in site/Web.config.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
HOST=${WYKQ_HOST:-127.0.0.1}
PORT=${WYKQ_PORT:-8080}
FCGI=${WYKQ_FCGI_PORT:-9000}
DATA=${WYKQ_DATA:-$ROOT/data/wykq.db}
RUN=${WYKQ_RUN:-$ROOT/run}
SQLPORT=$(grep -o 'Data Source=127.0.0.1,[0-9]*' "$ROOT/site/Web.config" | cut -d, -f2)

build() {
    dotnet build "$ROOT/Wykq.csproj" -nologo -v q
    dotnet build "$ROOT/stubs/SqlServer" -nologo -v q
    (cd "$ROOT/site" && npm install --no-audit --no-fund --silent)
}

wait_for() { # what, seconds, command...
    local what=$1 n=$2; shift 2
    until "$@" >/dev/null 2>&1; do
        n=$((n - 1)); [ "$n" -gt 0 ] || { echo "$what did not start; see $RUN" >&2; exit 1; }
        sleep 1
    done
}

start() {
    mkdir -p "$RUN/tmp" "$(dirname "$DATA")"
    setsid dotnet "$ROOT/stubs/SqlServer/bin/SqlServer.dll" --port "$SQLPORT" --data "$DATA" \
        --schema "$ROOT/WykqModel/Wykq.sql" > "$RUN/sqlserver.log" 2>&1 &
    echo $! > "$RUN/sqlserver.pid"
    wait_for "SQL Server stand-in" 30 grep -q listening "$RUN/sqlserver.log"
    setsid fastcgi-mono-server4 /applications=/:"$ROOT/site/" /socket=tcp:127.0.0.1:"$FCGI" \
        > "$RUN/fastcgi.log" 2>&1 &
    echo $! > "$RUN/fastcgi.pid"
    sed -e "s|@RUN@|$RUN|g; s|@SITE@|$ROOT/site|g; s|@HOST@|$HOST|g; s|@PORT@|$PORT|g; s|@FCGI@|$FCGI|g" \
        "$ROOT/nginx.conf" > "$RUN/nginx.conf"
    nginx -c "$RUN/nginx.conf" -p "$RUN" -e "$RUN/nginx-error.log"
    wait_for "The site" 120 curl -sf -o /dev/null "http://$HOST:$PORT/WebClient_anti.aspx"
    echo "Wykq is running: open http://$HOST:$PORT/Default.aspx (stop with: bash run.sh stop)"
}

stop() {
    for p in nginx fastcgi sqlserver; do
        [ -f "$RUN/$p.pid" ] && kill -- -"$(cat "$RUN/$p.pid")" 2>/dev/null || kill "$(cat "$RUN/$p.pid" 2>/dev/null)" 2>/dev/null || true
        rm -f "$RUN/$p.pid"
    done
}

case "${1:-}" in
    build) build ;;
    start) start ;;
    stop) stop ;;
    test) build; cd "$ROOT" && /usr/bin/python3 -m pytest -q tests ;;
    *) echo "usage: bash run.sh build|start|stop|test" >&2; exit 2 ;;
esac
