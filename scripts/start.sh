#!/usr/bin/env bash
# Builds and starts the program against the local database sportsdirect, with the feed stand-in.
DB=sportsdirect
source "$(dirname "$0")/setup.sh"
dotnet build src/SportsDirectReader.csproj -nologo -v q
cat <<TEXT
On the Setup tab, type these MySQL settings and press Test Connection:
  Server 127.0.0.1   Database $DB   Port 3306   Userid reader   Password reader
Any API key works with the feed stand-in.
TEXT
HTTP_PROXY=http://127.0.0.1:$FEED_PORT mono src/bin/Debug/net48/SportsDirectReader.exe
