#!/bin/bash
# Serves the sample site with fastcgi-mono-server4 behind nginx on 127.0.0.1 (port $PORT, 8080 by default).
# Run after the build (the assemblies are copied into bin/). Stop with: samples/WebSite/serve.sh stop
set -e
SITE="$(cd "$(dirname "$0")" && pwd)"
ROOT="$(cd "$SITE/../.." && pwd)"
PORT="${PORT:-8080}"
FCGI_PORT="${FCGI_PORT:-9080}"
RUN="${TMPDIR:-/tmp}/norrora-site"
mkdir -p "$RUN"
if [ -f "$RUN/nginx.pid" ]; then nginx -p "$RUN" -c "$RUN/nginx.conf" -s stop 2>/dev/null || true; fi
if [ -f "$RUN/fastcgi.pid" ]; then kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true; rm -f "$RUN/fastcgi.pid"; fi
[ "$1" = "stop" ] && exit 0
mkdir -p "$SITE/bin"
for dll in "$ROOT"/*/bin/Debug/*.dll "$ROOT"/stubs/*/bin/Debug/*.dll; do [ -f "$dll" ] && cp -f "$dll" "$SITE/bin/"; done
cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  proxy_temp_path $RUN/proxy;
  uwsgi_temp_path $RUN/uwsgi;
  scgi_temp_path $RUN/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    index Default.aspx;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_index Default.aspx;
    }
  }
}
CONF
MONO_IOMAP=all nohup fastcgi-mono-server4 --applications=/:"$SITE" --socket=tcp:127.0.0.1:$FCGI_PORT \
  --loglevels=Error --printlog > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -p "$RUN" -c "$RUN/nginx.conf"
for i in $(seq 1 100); do
  if [ "$(curl -s -o /dev/null -w "%{http_code}" "http://127.0.0.1:$PORT/")" = 200 ]; then echo "site: http://127.0.0.1:$PORT/"; exit 0; fi
  sleep 0.5
done
echo "site did not answer; see $RUN" >&2; exit 1
