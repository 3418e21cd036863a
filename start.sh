#!/bin/bash
# Levanta la base, el servidor FastCGI de Mono y nginx en http://127.0.0.1:8080/
set -e
cd "$(dirname "$0")"
pg_ctlcluster 15 main status >/dev/null || pg_ctlcluster 15 main start
sql() { runuser -u postgres -- psql -qtAc "$1"; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'clinica'")" = 1 ] || sql "CREATE ROLE clinica LOGIN PASSWORD 'clinica'"
if [ "$(sql "SELECT 1 FROM pg_database WHERE datname = 'clinica'")" != 1 ]; then
    sql "CREATE DATABASE clinica OWNER clinica"
    PGPASSWORD=clinica psql -q -h 127.0.0.1 -U clinica -d clinica -v ON_ERROR_STOP=1 -f src/App_Data/clinica.sql
fi

# servidores anteriores fuera
pkill -f fastcgi-mono-server4 || true
pkill -f -- '-c nginx.conf' || true
sleep 1
PATH="$PWD/stubs:$PATH" nohup fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:9000 \
    >/tmp/clinica-mono.log 2>&1 &
nginx -p "$PWD" -c nginx.conf

# la primera peticion compila el VB
for i in $(seq 180); do
    curl -sf -o /dev/null http://127.0.0.1:8080/privado/sintoma.aspx && exit 0
    sleep 1
done
echo "el sitio no responde; ver /tmp/clinica-mono.log" >&2
exit 1
