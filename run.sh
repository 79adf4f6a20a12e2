#!/usr/bin/env bash
# bash run.sh test  : install what is missing, build, start the stand-ins afresh, run the tests
# bash run.sh start : install what is missing, build, start the stand-ins, then the program
#                     (under Xvfb when there is no display)
# The stand-ins listen on 127.0.0.1: the site (stubs/Site) on 8088 with its data in
# stubs/run/site.xml, Debian's FTP server (python3-pyftpdlib) on 2121 serving stubs/run/ftp;
# both start from the seed data in stubs/ when stubs/run/ is missing. App.config points there.
set -euo pipefail
cd "$(dirname "$0")"
top=$PWD

install() {
    local missing=()
    command -v mcs >/dev/null || missing+=(mono-devel)
    command -v xvfb-run >/dev/null || missing+=(xvfb xauth)
    /usr/bin/python3 -c 'import pyftpdlib' 2>/dev/null || missing+=(python3-pyftpdlib)
    if [ ${#missing[@]} -gt 0 ]; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${missing[@]}" fonts-dejavu-core
    fi
}

stubs() {
    local run=$top/stubs/run
    for pid in "$run"/*.pid; do [ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null || true; done
    [ "${1:-}" = fresh ] && rm -rf "$run"
    mkdir -p "$run"
    [ -d "$run/ftp" ] || cp -r "$top/stubs/ftp" "$run/ftp"
    nohup dotnet "$top/stubs/Site/bin/Release/net10.0/Site.dll" "$run/site.xml" http://127.0.0.1:8088/ "$run/ftp" > "$run/site.log" 2>&1 &
    echo $! > "$run/site.pid"
    nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d "$run/ftp" -u photos -P photos-pass > "$run/ftp.log" 2>&1 &
    echo $! > "$run/ftp.pid"
    for port in 8088 2121; do
        for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
    done
}

install
dotnet build stubs/Site -c Release -v q -nologo
case "${1:-}" in
    test)
        dotnet build tests -v q -nologo
        stubs fresh
        trap 'kill $(cat stubs/run/*.pid) 2>/dev/null' EXIT
        xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests --no-build
        ;;
    start)
        dotnet build src -v q -nologo
        stubs
        if [ -n "${DISPLAY:-}" ]; then
            mono src/bin/Debug/net48/VelmeTia.exe
        else
            xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/VelmeTia.exe
        fi
        ;;
    *) echo "usage: bash run.sh test|start"; exit 2 ;;
esac
