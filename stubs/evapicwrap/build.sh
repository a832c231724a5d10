#!/usr/bin/env bash
# Builds the evapicwrap stand-in (libevapicwrap.so next to this script); .ci/run calls it.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o libevapicwrap.so evapicwrap.c -lpthread
