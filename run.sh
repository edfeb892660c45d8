#!/usr/bin/env bash
# ./run.sh start: builds the app, starts the stand-in site and the Apache host, prints the address.
# ./run.sh test:  the same, then runs the tests and stops what it started.
set -euo pipefail
export PROJECT=$(cd "$(dirname "$0")" && pwd)
export RUNDIR=${RUNDIR:-/tmp/rssfeed-webapp}
conf="$PROJECT/apache.conf"

need=""
for p in apache2 libapache2-mod-mono mono-devel; do dpkg -s $p >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $need; fi

stop() {
    if [ -f "$RUNDIR/apache.pid" ]; then
        apache2 -f "$conf" -k stop
        while curl -s -o /dev/null http://127.0.0.1:8081/; do sleep 0.2; done
    fi
}

dotnet build "$PROJECT/src/RssFeed_WebApp.csproj"
# Apache serves as www-data, so the checkout must be readable and its folders passable by it.
chmod -R a+rX "$PROJECT"
d=$PROJECT; while [ "$d" != / ]; do chmod a+x "$d"; d=$(dirname "$d"); done
mkdir -p "$RUNDIR"
stop
apache2 -f "$conf" -k start
for i in $(seq 120); do
    curl -sf -o /dev/null "http://127.0.0.1:8090/Feed.ashx?tag=" && break
    sleep 1
done

if [ "${1:-start}" = test ]; then
    trap stop EXIT
    dotnet test "$PROJECT/tests/RssFeed_WebApp.Tests/RssFeed_WebApp.Tests.csproj"
else
    echo "Ask for a feed at http://127.0.0.1:8090/Feed.ashx?tag=home-mar"
fi
