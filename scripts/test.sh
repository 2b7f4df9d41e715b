#!/usr/bin/env bash
# Builds the program and runs its tests against the test database sportsdirect_test and the feed
# stand-in. The tests keep their preferences and logs in a folder of their own.
DB=sportsdirect_test
source "$(dirname "$0")/setup.sh"
dotnet build tests/SportsDirectReader.Tests/SportsDirectReader.Tests.csproj -nologo -v q
export XDG_CONFIG_HOME=$(mktemp -d)
HTTP_PROXY=http://127.0.0.1:$FEED_PORT dotnet test tests/SportsDirectReader.Tests/SportsDirectReader.Tests.csproj --no-build -nologo
