#!/usr/bin/env bash
# Builds and runs the tests (./run.sh test) or the example (./run.sh example): starts PostgreSQL
# when it is not running, creates the database from db/, starts the SQL Server stand-in
# (stubs/SqlServer), and stops what it started.
# Settings: SQLSERVER_PORT (default 14330, as in the App.config files) and DATABASE (default backend).
set -e
cd "$(dirname "$0")"
port=${SQLSERVER_PORT:-14330}
db=${DATABASE:-backend}
stop=()
trap 'for c in "${stop[@]}"; do eval "$c"; done' EXIT
if ! pg_lsclusters -h | grep -q online; then
    pg_ctlcluster 15 main start
    stop+=("pg_ctlcluster 15 main stop")
fi
bash db/create.sh "$db"
dotnet build stubs/SqlServer -c Release -v q -nologo -o stubs/SqlServer/bin/run
dotnet stubs/SqlServer/bin/run/SqlServer.dll "$port" "Host=/var/run/postgresql;Database=$db;Username=$(whoami)" &
stub=$!
stop=("kill $stub" "${stop[@]}")
until (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; do kill -0 $stub; sleep 0.2; done
case "$1" in
    test) shift; dotnet test tests/Component.Tests "$@" ;;
    example) dotnet build example -v q -nologo -o example/bin/run && mono example/bin/run/Example.exe ;;
    *) echo "usage: $0 test|example" >&2; exit 2 ;;
esac
