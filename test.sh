#!/bin/bash
# Builds everything and runs all the tests under Xvfb.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build FenleTro.sln
xvfb-run -a dotnet test FenleTro.sln --no-build
