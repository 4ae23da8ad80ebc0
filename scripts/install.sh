#!/usr/bin/env bash
# Installs what the program, the server stand-in and the tests need from Debian's packages
# (Mono, libgdiplus, Xvfb, PostgreSQL, CUPS with a PDF printer, poppler-utils); skips what is there.
set -e
pkgs="mono-devel libgdiplus xvfb xauth postgresql cups printer-driver-cups-pdf poppler-utils fonts-wqy-microhei"
missing=""
for p in $pkgs; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
