#!/usr/bin/env bash
# Starts the program on this machine: builds the Android head (evvevo.Droid), the launcher and the backend
# replacement; starts the backend on 127.0.0.1:PORT (it prints the SMS codes it sends); points the
# app's server setting (OriginalURIHttps in its Settings.json) at it; and starts the app on the
# launcher with the mattress stand-in streaming its sample file. The launcher prints each page the
# app shows ("[page] PrivacyPage"). It runs until Ctrl+C; the data folder keeps the app's and the
# backend's state for the next run.
#
#   ./run.sh [--port 5391] [--data DIR] [--device mattress:stubs/Device/samples/mattress.csv]
set -euo pipefail
cd "$(dirname "$0")"

PORT=5391
DATA="${TMPDIR:-/tmp}/sleep-monitor-run"
DEVICE="mattress:stubs/Device/samples/mattress.csv"
while [ $# -gt 0 ]; do
    case "$1" in
        --port) PORT="$2"; shift 2 ;;
        --data) DATA="$2"; shift 2 ;;
        --device) DEVICE="$2"; shift 2 ;;
        *) echo "usage: $0 [--port N] [--data DIR] [--device KIND:FILE]" >&2; exit 2 ;;
    esac
done

for project in evvevo.Droid/evvevo.Droid.csproj stubs/AndroidLauncher/AndroidLauncher.csproj stubs/Backend/Backend.csproj; do
    dotnet build "$project" --nologo -v quiet
done

mkdir -p "$DATA"
DATA="$(cd "$DATA" && pwd)"
dotnet stubs/Backend/bin/Debug/net10.0/Backend.dll --port "$PORT" --state "$DATA/backend-state.json" &
BACKEND=$!
trap 'kill "$BACKEND" 2>/dev/null || true' EXIT
for _ in $(seq 100); do
    (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && break
    sleep 0.1
done

# The app's settings file (the package name is the manifest's), with the server setting merged in.
SETTINGS="$DATA/android/data/com.hc.sleepintervention/files/Settings.json"
mkdir -p "$(dirname "$SETTINGS")"
python3 - "$SETTINGS" "http://127.0.0.1:$PORT" <<'PY'
import json, os, sys
path, address = sys.argv[1], sys.argv[2]
settings = json.load(open(path, encoding="utf-8")) if os.path.exists(path) else {}
settings["OriginalURIHttps"] = address
json.dump(settings, open(path, "w", encoding="utf-8"), ensure_ascii=False)
PY

# The user database lives in the local application data folder.
XDG_DATA_HOME="$DATA" dotnet stubs/AndroidLauncher/bin/Debug/net10.0/AndroidLauncher.dll \
    evvevo.Droid/bin/Debug/net10.0/evvevo.Droid.dll --data "$DATA/android" --device "$DEVICE"
