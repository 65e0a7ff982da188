#!/bin/bash
# Loads jalmeDor's database into the local PostgreSQL 15 cluster (127.0.0.1:5432):
# creates role jalmedor (password jalmedor) and database jalmedor when they are missing, adds
# orafce with search_path oracle, public, pg_catalog, then loads db/schema.sql and db/seed.sql
# as jalmedor. Re-running keeps existing data.
# Usage: bash db/load.sh   (as root, or as a PostgreSQL superuser; PGHOST/PGPORT may override)
set -euo pipefail

DB_DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
export PGHOST="${PGHOST:-127.0.0.1}"
export PGPORT="${PGPORT:-5432}"
export PGOPTIONS="-c client_min_messages=warning"

# superuser psql: the postgres account over the local socket when run as root
su_psql() {
    if [ "$(id -u)" = "0" ]; then
        runuser -u postgres -- env -u PGHOST psql -X -q -v ON_ERROR_STOP=1 -p "$PGPORT" "$@"
    else
        psql -X -q -v ON_ERROR_STOP=1 "$@"
    fi
}

if [ "$(su_psql -d postgres -tAc "select 1 from pg_roles where rolname = 'jalmedor'")" != "1" ]; then
    su_psql -d postgres -c "create role jalmedor login password 'jalmedor'"
fi
if [ "$(su_psql -d postgres -tAc "select 1 from pg_database where datname = 'jalmedor'")" != "1" ]; then
    su_psql -d postgres -c "create database jalmedor owner jalmedor encoding 'UTF8' template template0"
fi
su_psql -d jalmedor -c "create extension if not exists orafce"
su_psql -d jalmedor -c "alter database jalmedor set search_path = oracle, public, pg_catalog"

PGPASSWORD=jalmedor psql -X -q -v ON_ERROR_STOP=1 -h "$PGHOST" -p "$PGPORT" -U jalmedor -d jalmedor -f "$DB_DIR/schema.sql"
PGPASSWORD=jalmedor psql -X -q -v ON_ERROR_STOP=1 -h "$PGHOST" -p "$PGPORT" -U jalmedor -d jalmedor -f "$DB_DIR/seed.sql"
echo "database jalmedor loaded"
