#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs the tests under Xvfb and ends with one
# line "N passed, N failed". Needs the .NET SDK, mono-complete, xvfb, xauth, socat, gcc, openssl and
# python3 (.ci/run installs them), and root for make-cert.sh.
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
dotnet build tests/DraleNor.Admin.Tests.csproj -nologo -v q
gcc -shared -fPIC -o stubs/serial-line/libserialline.so stubs/serial-line/serialline.c -ldl
bash stubs/gateway/make-cert.sh
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
out="$root/tests/bin/Debug/net48"
# The runner runs beside the tests, in their AppDomain (Mono has crashed while unloading a second
# one), so it takes their settings as its own.
cp "$packages"/xunit.runner.console/2.9.3/tools/net472/{xunit.console.exe,xunit.runner.*.dll} "$out/"
cp "$out/DraleNor.Admin.Tests.dll.config" "$out/xunit.console.exe.config"
rm -f "$out/results.xml"
set +e
(cd "$out" && xvfb-run -a -s "-screen 0 1920x1080x24" env LD_PRELOAD="$root/stubs/serial-line/libserialline.so" \
    mono xunit.console.exe DraleNor.Admin.Tests.dll -noappdomain -xml "$out/results.xml")
code=$?
set -e
count() { grep -o "$1=\"[0-9]*\"" "$out/results.xml" 2>/dev/null | head -1 | grep -o '[0-9]*' || echo 0; }
echo "$(count passed) passed, $(count failed) failed"
exit $code
