#!/bin/bash
# Arma, levanta el sitio y corre las pruebas
set -e
cd "$(dirname "$0")"
./build.sh
./start.sh
node --test tests/
