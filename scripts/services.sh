#!/usr/bin/env bash
# Starts what the client talks to, and does nothing that is already done: a PostgreSQL cluster of
# the project's own (created the first time; the database loaded from data/schema.sql the first
# time and again whenever that file changes), then the application server's stand-in
# (stubs/server, built if needed) on 127.0.0.1:8088; waits until both answer.
# Settings: PGPORT (default 5432, or the next free port when that one is busy), SELVATEC_PGDATA
# (cluster folder), NPSERVER_DB (the stand-in's connection string), NPSERVER_LOG.
set -e
cd "$(dirname "$0")/.."
root=$PWD
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
pgdata=${SELVATEC_PGDATA:-/tmp/selvatec-pg-$(echo "$root" | md5sum | cut -c1-8)}
db=selvatec
# PostgreSQL refuses to run as root.
asuser() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
busy() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

if [ ! -f "$pgdata/PG_VERSION" ]; then
  mkdir -p "$pgdata"
  if [ "$(id -u)" = 0 ]; then chown postgres: "$pgdata"; fi
  asuser "$pgbin/initdb" -D "$pgdata" -U postgres -A trust -E UTF8 --locale=C >/dev/null
fi
if ! asuser "$pgbin/pg_ctl" -D "$pgdata" status >/dev/null 2>&1; then
  port=${PGPORT:-5432}
  while busy "$port"; do port=$((port + 1)); done
  asuser "$pgbin/pg_ctl" -D "$pgdata" -l "$pgdata/server.log" -w -o "-h 127.0.0.1 -p $port -k $pgdata" start >/dev/null
fi
port=$(sed -n 4p "$pgdata/postmaster.pid")
psql="$pgbin/psql -h 127.0.0.1 -p $port -U postgres -v ON_ERROR_STOP=1 -q"
sum=$(md5sum data/schema.sql | cut -c1-32)
if [ "$(cat "$pgdata/schema.md5" 2>/dev/null)" != "$sum" ]; then
  PGOPTIONS="-c client_min_messages=warning" $psql -d postgres -c "drop database if exists $db with (force)" -c "create database $db"
  $psql -d "$db" -f data/schema.sql
  echo "$sum" > "$pgdata/schema.md5"
fi

if ! busy 8088; then
  dotnet build stubs/server/NpServer.csproj -v q -nologo >/dev/null
  NPSERVER_DB=${NPSERVER_DB:-"Host=127.0.0.1;Port=$port;Username=postgres;Database=$db;Pooling=false"} \
  NPSERVER_MODULES=$root/data/modules MONO_IOMAP=all \
    setsid nohup mono stubs/server/bin/Debug/net48/NpServer.exe >"${NPSERVER_LOG:-/tmp/selvatec-npserver.log}" 2>&1 </dev/null &
  for i in $(seq 60); do busy 8088 && break; sleep 0.5; done
  busy 8088 || { echo "the server stand-in did not start, see ${NPSERVER_LOG:-/tmp/selvatec-npserver.log}" >&2; exit 1; }
fi
# The printer's stand-in: a CUPS queue with the cups-pdf driver, the default printer; a print lands
# as a PDF in ~/PDF of the user who printed.
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
  lpadmin -d PDF
fi
echo "PostgreSQL on 127.0.0.1:$port (database $db), server stand-in on 127.0.0.1:8088, printer PDF"
