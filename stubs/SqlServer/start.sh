#!/bin/sh
# A stand-in for SQL Server used on this machine for runs and tests: builds it when needed and runs it
# in the foreground. Usage: stubs/SqlServer/start.sh PORT DATAFOLDER   (prints a "listening" line when ready)
set -e
dir=$(cd "$(dirname "$0")" && pwd)
out="$dir/bin/Debug/net10.0"
if [ ! -f "$out/SqlServer.dll" ] || [ -n "$(find "$dir" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' -o -name 'seed.sql' \) -newer "$out/SqlServer.dll")" ]; then
  dotnet build "$dir/SqlServer.csproj" -nologo -v q >&2
fi
exec dotnet "$out/SqlServer.dll" "${1:-1433}" "${2:-$dir/data}"
