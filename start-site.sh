#!/usr/bin/env bash
# Builds the web site, creates App_Data/Trivia.db from App_Data/Trivia.sql when it is missing, and serves the site
# with nginx + mono-fastcgi-server4 on http://127.0.0.1:$PORT/ (8080 by default) until stopped (Ctrl+C).
# SITE names another copy of the site root to serve; NO_BUILD=1 skips the build.
set -euo pipefail
cd "$(dirname "$0")"
PORT=${PORT:-8080}
SITE=$(realpath "${SITE:-DraraTro.ConferenceTrivia.Web/src}")
[ -n "${NO_BUILD:-}" ] || dotnet build -v q -nologo DraraTro.ConferenceTrivia.Web/src/DraraTro.ConferenceTrivia.Web.csproj
[ -f "$SITE/App_Data/Trivia.db" ] || sqlite3 "$SITE/App_Data/Trivia.db" < "$SITE/App_Data/Trivia.sql"
RUN=$(mktemp -d)
sed -e "s|@PORT@|$PORT|g" -e "s|@FASTCGI_PORT@|$((PORT + 1000))|g" -e "s|@RUN@|$RUN|g" -e "s|@SITE@|$SITE|g" DraraTro.ConferenceTrivia.Web/nginx.conf > "$RUN/nginx.conf"
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$((PORT + 1000)) &
FASTCGI=$!
trap 'kill $FASTCGI ${NGINX:-} 2>/dev/null; wait; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
until (exec 3<>/dev/tcp/127.0.0.1/$((PORT + 1000))) 2>/dev/null; do sleep 1; done
nginx -c "$RUN/nginx.conf" -p "$RUN" &
NGINX=$!
echo "site: http://127.0.0.1:$PORT/ (service: /Services/TriviaService.svc)"
wait
