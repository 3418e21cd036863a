#!/bin/bash
# Instala lo necesario y arma js/, css/ y login.aspx del sitio
set -e
cd "$(dirname "$0")"
paquetes="mono-complete mono-fastcgi-server4 nginx-light postgresql odbc-postgresql unixodbc chromium curl"
if ! dpkg -s $paquetes >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $paquetes >/dev/null
fi
npm ci --ignore-scripts --no-audit --no-fund
m=node_modules
mkdir -p src/js src/css
cp $m/jquery/tmp/jquery.js src/js/jquery-1.8.2.min.js
cp $m/jquery-ui-dist/jquery-ui.min.js src/js/jquery-ui-1.8.24.custom.min.js
cp $m/jquery-ui-dist/jquery-ui.min.css src/css/jquery-ui-1.8.24.custom.css
cp -r $m/jquery-ui-dist/images src/css/
cp $m/jquery.easing/jquery.easing.js src/js/jquery.easing.1.3.js
cp $m/tablesorter/dist/js/jquery.tablesorter.min.js src/js/
cp stubs/js/* src/js/
cp stubs/css/* src/css/
cp stubs/login.aspx src/
