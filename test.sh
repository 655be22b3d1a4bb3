#!/usr/bin/env bash
# Builds everything and runs the tests under Mono against a copy of the site with its own database on
# http://127.0.0.1:8180/ and the search replacement on http://127.0.0.1:8190/, both started here and stopped at the end.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -v q -nologo DraraTro.ConferenceTrivia.slnx
WORK=$(mktemp -d)
mkdir "$WORK/site"
cp -r DraraTro.ConferenceTrivia.Web/src/{bin,Services,App_Data,Web.config} "$WORK/site/"
rm -f "$WORK/site/App_Data/Trivia.db"
sed -i 's|:8080/|:8180/|' "$WORK/site/Web.config"
SITE="$WORK/site" PORT=8180 NO_BUILD=1 ./start-site.sh &
SITE_PID=$!
mono stubs/TwitterSearch/bin/Debug/net48/TwitterSearch.exe "$WORK/tweets.txt" 8190 &
SEARCH_PID=$!
trap 'kill $SITE_PID $SEARCH_PID; wait; rm -rf "$WORK"' EXIT
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8180/Services/TriviaService.svc && break; sleep 1; done
PACKAGES=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
SITE_URL=http://127.0.0.1:8180/ TRIVIA_DB="$WORK/site/App_Data/Trivia.db" \
SEARCH_URL=http://127.0.0.1:8190/search.atom TWEETS_FILE="$WORK/tweets.txt" \
  mono "$PACKAGES"xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Debug/net48/DraraTro.ConferenceTrivia.Tests.dll
