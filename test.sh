#!/usr/bin/env bash
# Builds and starts the demoqa.com stand-in on 127.0.0.1, runs the tests against it, then stops it.
cd "$(dirname "$0")" || exit 1
dotnet build stubs/demoqa -o stubs/demoqa/bin/out || exit 1
dotnet stubs/demoqa/bin/out/demoqa.dll --urls http://127.0.0.1:5080 --Logging:LogLevel:Default=Warning & server=$!
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:5080/ && break; sleep 1; done
export DEMOQA_URL=http://127.0.0.1:5080/ SE_OFFLINE=true SE_AVOID_STATS=true
export CHROME_ARGUMENTS=${CHROME_ARGUMENTS:---headless --no-sandbox --disable-gpu --disable-dev-shm-usage}
export PROFILE_PICTURE=${PROFILE_PICTURE:-$PWD/src/enviroment.jpg}
dotnet test src; code=$?
kill $server
exit $code
