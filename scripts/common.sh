# Shared steps of scripts/start.sh and scripts/test.sh (sourced): install, MariaDB, database, build, serve.
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
WEBROOT="$ROOT/src/ZenroMex/presentations/API/API"
STARTED_PIDS=()
STARTED_MARIADB=""

install_packages()
{
    if ! dpkg -s mono-complete mono-fastcgi-server4 nginx mariadb-server > /dev/null 2>&1; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx mariadb-server
    fi
}

start_mariadb()
{
    if ! mysqladmin ping > /dev/null 2>&1; then
        service mariadb start
        STARTED_MARIADB="$(cat /run/mysqld/mysqld.pid)"
    fi
}

# create_database [fresh]: the handy database, its user and the schema when absent; "fresh" drops the database first.
create_database()
{
    if [ "${1:-}" = "fresh" ]; then
        mysql -u root -e "DROP DATABASE IF EXISTS handy"
    fi
    mysql -u root -e "CREATE DATABASE IF NOT EXISTS handy;
        CREATE USER IF NOT EXISTS 'handy'@'127.0.0.1' IDENTIFIED BY 'handy';
        GRANT ALL ON handy.* TO 'handy'@'127.0.0.1';"
    mysql -u root handy < "$ROOT/db/schema.sql"
}

build()
{
    dotnet build "$WEBROOT/API.csproj" -nologo -v q
}

start_server()
{
    mkdir -p /tmp/handy-nginx
    ( cd "$WEBROOT" && exec fastcgi-mono-server4 /applications=/:"$WEBROOT" /socket=tcp:127.0.0.1:9000 ) > /tmp/handy-fastcgi.log 2>&1 &
    STARTED_PIDS+=($!)
    ( exec nginx -c "$ROOT/host/nginx.conf" -p "$ROOT/host/" ) &
    STARTED_PIDS+=($!)
    for i in $(seq 1 120); do
        if curl -sf http://127.0.0.1:8080/api/SynData/GetMCS_Status > /dev/null; then
            echo "API serving on http://127.0.0.1:8080"
            return 0
        fi
        sleep 1
    done
    echo "API did not answer; fastcgi log:" >&2
    cat /tmp/handy-fastcgi.log >&2
    return 1
}

stop_all()
{
    for pid in "${STARTED_PIDS[@]}"; do
        kill "$pid" 2> /dev/null || true
    done
    if [ -n "$STARTED_MARIADB" ]; then
        kill "$STARTED_MARIADB" 2> /dev/null || true
    fi
}

trap stop_all EXIT
install_packages
start_mariadb
