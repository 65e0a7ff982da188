#!/usr/bin/env bash
# Installs what jalmeDor needs to build, run and test on Debian, where it is missing:
# Mono and libgdiplus (run), Xvfb (a display), PostgreSQL 15 with orafce (the database), and the
# Wubi 86 table (rime-data-wubi) that clsCreateChinaCode reads, and CUPS (cups), whose queue 健康码 (db/start.sh)
# stands in for the health-card slip printer that the patient registration screen prints to, and the
# zh_CN.UTF-8 locale (locales) that the start sets as LANG.
set -euo pipefail
need=()
command -v mono >/dev/null || need+=(mono-complete)
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v gcc >/dev/null || need+=(gcc)
[ -e /usr/share/rime-data/wubi86.dict.yaml ] || need+=(rime-data-wubi)
command -v pg_ctlcluster >/dev/null && [ -d /usr/lib/postgresql/15/bin ] || need+=(postgresql)
[ -e /usr/share/postgresql/15/extension/orafce.control ] || need+=(postgresql-15-orafce)
command -v cupsd >/dev/null || need+=(cups)
command -v locale-gen >/dev/null || need+=(locales)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
if ! locale -a 2>/dev/null | grep -qi '^zh_CN\.utf-\?8$'; then
  grep -q '^zh_CN\.UTF-8 UTF-8' /etc/locale.gen 2>/dev/null || echo 'zh_CN.UTF-8 UTF-8' >> /etc/locale.gen
  locale-gen >/dev/null
fi
