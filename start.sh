#!/bin/bash
# Starts the site at http://127.0.0.1:8080/: builds if needed, then the SQL Server stand-in
# (stubs/SqlServer) on 127.0.0.1:14330, fastcgi-mono-server4 and nginx in front of it.
# ./start.sh --fresh   starts on a new database made from App_Data/cylaRex.sql.
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/App_Data/run"
DB="$ROOT/App_Data/cylaRex.db"
export MONO_IOMAP=all
cd "$ROOT"
if [ ! -f bin/cylaRex.dll ] || [ ! -f stubs/SqlServer/bin/SqlServer.dll ]; then dotnet build cylaRex.slnx; fi
mkdir -p "$RUN"
INIT=()
if [ "$1" = "--fresh" ] || [ ! -f "$DB" ]; then INIT=(--init "$ROOT/App_Data/cylaRex.sql"); fi
dotnet stubs/SqlServer/bin/SqlServer.dll --port 14330 --db "$DB" "${INIT[@]}" &
SQL_PID=$!
fastcgi-mono-server4 /applications=/:"$ROOT"/ /socket=tcp:127.0.0.1:9090 &
FCGI_PID=$!
sed -e "s#@ROOT@#$ROOT#g" -e "s#@RUN@#$RUN#g" -e "s#@PORT@#8080#g" -e "s#@FCGI@#9090#g" host/nginx.conf > "$RUN/nginx.conf"
trap 'kill $SQL_PID $FCGI_PID 2>/dev/null' EXIT
echo "site: http://127.0.0.1:8080/Close.aspx (Ctrl-C stops it)"
nginx -c "$RUN/nginx.conf" -p "$RUN"
