#!/bin/bash
# Installs what a new machine lacks (Mono, Xvfb), builds OBRAZO and its tests, runs the tests under Mono and Xvfb.
set -o pipefail
cd "$(dirname "$0")"
if ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null || [ ! -f /usr/lib/mono/4.5/I18N.CJK.dll ] || [ ! -f /usr/lib/mono/4.5/System.Windows.Forms.dll ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq \
    mono-devel libmono-system-windows-forms4.0-cil xvfb xauth fonts-ipafont-gothic >/dev/null || exit 1
fi
dotnet build tests/OBRAZO.Tests.csproj -nologo -v q || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" \
  timeout 1800 mono "$runner" tests/bin/Debug/net48/OBRAZO.Tests.dll -noappdomain "$@" 2>&1 | tee "$log"
rc=$?
# the closing line: N passed, N failed
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
  { read t e f s && echo "tests: $((t - f - s)) passed, $((f + e)) failed, $s skipped" || echo "tests: 0 passed, 1 failed"; }
rm -f "$log"
exit $rc
