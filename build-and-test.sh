#!/usr/bin/env bash
# Builds every project and runs the tests under Xvfb, with a registry of the run's own.
set -euo pipefail
cd "$(dirname "$0")"
rm -rf run/test && mkdir -p run/test/registry
dotnet build httpZip.slnx -nologo -v q
export MONO_REGISTRY_PATH="$PWD/run/test/registry" MONO_IOMAP=all
xvfb-run -a dotnet test tests/httpZip.Tests/httpZip.Tests.csproj -nologo
