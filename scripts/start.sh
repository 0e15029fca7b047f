#!/usr/bin/env bash
# Start command: installs what is missing, starts MariaDB, creates the handy database when absent (never drops data),
# builds, and serves the API on http://127.0.0.1:8080 until stopped (Ctrl+C).
source "$(dirname "$0")/common.sh"
create_database
build
start_server
wait
