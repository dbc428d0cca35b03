#!/bin/bash
# Builds the program and its tests and runs them under Mono and Xvfb, installing those first
# (from Debian's packages) when they are missing. Run from anywhere: bash tests/run.sh
cd "$(dirname "$0")/.." || exit 1
ROOT=$PWD
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null \
	|| [ ! -e /usr/lib/mono/4.5/Facades/System.Runtime.dll ] || [ ! -d /usr/lib/mono/gac/System.Windows.Forms ]; then
	SUDO=; [ "$(id -u)" = 0 ] || SUDO=sudo
	$SUDO apt-get update -q && DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -q \
		mono-runtime mono-devel libmono-system-windows-forms4.0-cil xvfb xauth || exit 1
fi
dotnet build tests/Search.Tests.csproj || exit 1
cd tests/bin/Debug/net48 || exit 1
PATH="$ROOT/stubs:$PATH" MONO_IOMAP=all xvfb-run -a mono xunit.console.exe Search.Tests.dll | tee xunit.out
status=${PIPESTATUS[0]}
# The closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' xunit.out |
	while read -r total errors failed skipped; do echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"; done
exit "$status"
