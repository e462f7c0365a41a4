#!/usr/bin/env bash
# The show's cloud for tests and runs: the real parse-server package on a throw-away PostgreSQL
# cluster, both on this machine. `with-cloud.sh COMMAND...` starts them, points FWCLOUD_SERVER_URL
# and FWCLOUD_INTERNET_CHECK_URL at the server, runs COMMAND, stops both and exits with COMMAND's
# status. The cloud starts empty: no HSClient is registered.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)

if [ -z "${WITH_CLOUD_CLUSTER:-}" ]; then
  [ -d "$here/node_modules/parse-server" ] || (cd "$here" && npm ci --no-audit --no-fund)
  WITH_CLOUD_CLUSTER=1 exec pg_virtualenv "$0" "$@"
fi

port=1337
url="http://127.0.0.1:$port"
work=$(mktemp -d)
(cd "$work" && exec "$here/node_modules/.bin/parse-server" \
  --appId YOUR_TEST_APPLICATION_ID \
  --masterKey "$(head -c 16 /dev/urandom | od -An -tx1 | tr -d ' \n')" \
  --databaseURI "postgres://$PGUSER:$PGPASSWORD@$PGHOST:$PGPORT/$PGDATABASE" \
  --serverURL "$url" --mountPath / --host 127.0.0.1 --port "$port" \
  --allowClientClassCreation true --logsFolder "$work" >"$work/server.log" 2>&1) &
server=$!
trap 'kill $server 2>/dev/null; wait $server 2>/dev/null; rm -rf "$work"' EXIT

for _ in $(seq 120); do
  curl -sf "$url/health" >/dev/null 2>&1 && break
  kill -0 $server 2>/dev/null || { cat "$work/server.log"; exit 1; }
  sleep 0.5
done
curl -sf "$url/health" >/dev/null || { echo "parse-server did not answer on $url" >&2; cat "$work/server.log"; exit 1; }

export FWCLOUD_SERVER_URL="$url"
export FWCLOUD_INTERNET_CHECK_URL="$url/health"
status=0
"$@" || status=$?
exit $status
