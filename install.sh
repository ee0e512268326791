#!/usr/bin/env bash
# Installs from Debian's packages all that the build, the tests and the start need. Running it again does no harm.
set -euo pipefail
packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil libmono-sqlite4.0-cil xvfb xauth sqlite3 xdg-utils"
sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
if ! dpkg -s $packages >/dev/null 2>&1; then
	$sudo apt-get update
	$sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
