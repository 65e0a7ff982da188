#!/usr/bin/env bash
# Starts the local PostgreSQL 15 cluster on 127.0.0.1:5432 and loads db/ into it.
set -euo pipefail
cd "$(dirname "$0")"
if ! pg_lsclusters -h | grep -q '^15 *main'; then pg_createcluster 15 main >/dev/null; fi
pg_lsclusters -h | grep -q '^15 *main *5432 *online' || pg_ctlcluster 15 main start
bash load.sh
