#!/usr/bin/env bash
# Builds and starts the admin program with its stand-ins (see README.md): the gateway API on
# https://localhost:8443 (key clave-demo), a face reader on 127.0.0.1:4370 (key 0) that reads its
# console commands from run/face-reader.cmd, a turnstile relay on the serial port run/torniquete
# (frames logged to run/relay.log) and fingerprint readers as folders under run/readers.
# Without a display the program runs under Xvfb.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
cd "$root"
dotnet build src/DraleNor.Admin.csproj -nologo -v q
dotnet build stubs/FaceReaderDevice/FaceReaderDevice.csproj -nologo -v q
gcc -shared -fPIC -o stubs/serial-line/libserialline.so stubs/serial-line/serialline.c -ldl
bash stubs/gateway/make-cert.sh
mkdir -p run/readers/LECTOR-01
touch run/face-reader.cmd

trap 'pkill -P $$ 2>/dev/null || true' EXIT
python3 stubs/gateway/gateway.py --port 8443 --key clave-demo > run/gateway.log 2>&1 &
tail -n 0 -f run/face-reader.cmd | mono stubs/FaceReaderDevice/bin/Debug/net48/FaceReaderDevice.exe --port 4370 --key 0 > run/face-reader.log 2>&1 &
socat -x -u pty,raw,echo=0,link="$root/run/torniquete" /dev/null 2> run/relay.log &

export DPFP_READERS="$root/run/readers" LD_PRELOAD="$root/stubs/serial-line/libserialline.so"
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
  mono DraleNor.Admin.exe
else
  xvfb-run -a -s "-screen 0 1920x1080x24" mono DraleNor.Admin.exe
fi
