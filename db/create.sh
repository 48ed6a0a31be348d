#!/usr/bin/env bash
# Creates the database (first argument, default "backend") from scratch in the running PostgreSQL
# and loads the tables and the procedures. Run as root: the current user becomes a PostgreSQL superuser.
# ICU's root collation sorts names as SQL Server's default collation does (Ñuble before Valparaíso).
set -e
cd "$(dirname "$0")"
db=${1:-backend}
runuser -u postgres -- createuser -s "$(whoami)" 2>/dev/null || true
dropdb --if-exists "$db"
createdb -T template0 --locale-provider=icu --icu-locale=und "$db"
cat tables.sql procedures/*.sql | psql -q -v ON_ERROR_STOP=1 -d "$db"
