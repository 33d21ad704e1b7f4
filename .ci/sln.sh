#!/bin/bash
# Rebuilds Security.sln from every project that is in the tree (each one compiles before it lands).
cd "$(dirname "$0")/.."
rm -f Security.sln
dotnet new sln -n Security --format sln >/dev/null
dotnet sln Security.sln add $(ls [0-9]*/*.csproj stubs/*/*.csproj 2>/dev/null) tests/Security.Tests/Security.Tests.csproj >/dev/null
