#!/usr/bin/env bash
# Test command: the start command's steps on a fresh handy database with the tests' seed data, then the tests over HTTP;
# stops what it started.
source "$(dirname "$0")/common.sh"
create_database fresh
mysql -u root handy < "$ROOT/tests/seed.sql"
build
start_server
dotnet test "$ROOT/tests/Handy.Tests/Handy.Tests.csproj" -nologo
