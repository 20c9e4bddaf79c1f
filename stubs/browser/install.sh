#!/bin/sh
# Installs the stand-in browser (./browser) as DIR/firefox.exe, DIR/chrome.exe and DIR/xdg-open.
# usage: install.sh DIR   (point the config's FFExePath/chromeExePath at DIR and put DIR on PATH)
set -e
dir=${1:?usage: install.sh DIR}
mkdir -p "$dir"
for name in firefox.exe chrome.exe xdg-open; do
    cp "$(dirname "$0")/browser" "$dir/$name"
    chmod +x "$dir/$name"
done
