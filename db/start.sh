#!/usr/bin/env bash
# Starts the local PostgreSQL 15 cluster on 127.0.0.1:5432 and loads db/ into it; starts CUPS with the queue 健康码,
# which prints to /dev/null in place of the health-card slip printer (a device) that the patient registration screen names.
set -euo pipefail
cd "$(dirname "$0")"
if ! pg_lsclusters -h | grep -q '^15 *main'; then pg_createcluster 15 main >/dev/null; fi
pg_lsclusters -h | grep -q '^15 *main *5432 *online' || pg_ctlcluster 15 main start
bash load.sh
pgrep -x cupsd >/dev/null || cupsd
for i in 1 2 3 4 5; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p 健康码 >/dev/null 2>&1 || lpadmin -p 健康码 -E -v file:///dev/null
