#!/usr/bin/env bash
# Stand-in for GetUp's update server, which can't be had here: serves one folder holding
# version.txt (the number given) and upd.exe (the getup.exe given) on 127.0.0.1 at the port given,
# handing the serving on to python3's http.server.
# Usage: serve.sh NUMBER PATH/TO/getup.exe PORT
set -e
number=$1 exe=$2 port=$3
folder=$(mktemp -d)
printf '%s' "$number" > "$folder/version.txt"
cp "$exe" "$folder/upd.exe"
exec python3 -m http.server "$port" --bind 127.0.0.1 --directory "$folder"
