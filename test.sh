#!/usr/bin/env bash
# Builds everything, starts the update server stand-in on localhost, runs the tests, stops the stand-in.
set -eu
cd "$(dirname "$0")"
dotnet build
mono stubs/UpdaterService/bin/Debug/net48/UpdaterService.exe http://localhost:8765/ tests/updates &
stub=$!
trap 'kill $stub' EXIT
sleep 1
dotnet test --no-build
