#!/bin/bash
# Builds the native stand-ins (C) into bin/, beside the program that maps them with <dllmap>.
set -euo pipefail
cd "$(dirname "$0")/../.."
mkdir -p bin
gcc -shared -fPIC -O2 -Wall -o bin/libole32standin.so stubs/native/ole32.c
gcc -shared -fPIC -O2 -Wall -o bin/libkave8.so stubs/native/kave8.c
gcc -shared -fPIC -O2 -Wall -o bin/libclusapistandin.so stubs/native/clusapi.c
