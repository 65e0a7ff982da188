#!/usr/bin/env bash
# Starts jalmeDor: installs what is missing, starts the database and loads db/, builds, and runs
# bin/jalmeDor.exe under Mono (under xvfb-run where no display is set).
set -euo pipefail
cd "$(dirname "$0")/.."
bash jalmeDor/install.sh
bash db/start.sh
dotnet build jalmeDor.sln -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
# The program's dates and texts follow a Chinese (zh-CN) system culture, as on the clients it was written for.
export LANG=zh_CN.UTF-8
cd bin
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a mono jalmeDor.exe; else exec mono jalmeDor.exe; fi
