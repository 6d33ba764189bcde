#!/bin/bash
# Builds the site and serves it at http://127.0.0.1:8080/ until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src/QRCODE_FENDEVEX -nodeReuse:false -p:UseSharedCompilation=false
fastcgi-mono-server4 /applications=/:$PWD/src/QRCODE_FENDEVEX /socket=tcp:127.0.0.1:9000 &
fcgi=$!
nginx -p "$PWD" -c nginx.conf &
trap "kill $fcgi $!; wait" INT TERM
wait
