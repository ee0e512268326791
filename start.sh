#!/usr/bin/env bash
# Builds the wizard and starts it on the current DISPLAY, with a stand-in for the monitoring
# service's install folder in .run/ (git-ignored): Log/log.mdb made from stubs/log.sql, and empty
# Temp/ and Report/ folders. Its AppPath goes into Mono's registry, which lies in .run/ too.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/ReportWizard.csproj -nologo -v q
app="$PWD/.run/app"
rm -rf .run
mkdir -p "$app/Log" "$app/Temp" "$app/Report"
sqlite3 "$app/Log/log.mdb" < stubs/log.sql
export MONO_REGISTRY_PATH="$PWD/.run/registry" MONO_IOMAP=all LANG=de_DE.UTF-8
key="$MONO_REGISTRY_PATH/LocalMachine/software/brivorio/server inspector"
mkdir -p "$key"
printf '<values>\n  <value name="AppPath" type="string">%s</value>\n</values>\n' "$app" > "$key/values.xml"
exec mono src/bin/Debug/net48/ReportWizard.exe
