#!/bin/bash
# Builds and serves src/ at http://127.0.0.1:$PORT/ (Mono FastCGI behind nginx).
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
dotnet build src
[ -f src/veriler/veritabani.mdb ] || sqlite3 src/veriler/veritabani.mdb < src/veriler/veritabani.sql
gecici=$(mktemp -d)
cat > "$gecici/nginx.conf" <<SON
daemon off;
pid nginx.pid;
events {}
http {
    server {
        listen 127.0.0.1:$PORT;
        root $PWD/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$((PORT + 1));
        }
    }
}
SON
trap 'kill $(jobs -p); rm -r "$gecici"' EXIT
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:$((PORT + 1)) &
nginx -p "$gecici" -c nginx.conf -e stderr &
wait -n
