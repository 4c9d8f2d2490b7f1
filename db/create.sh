#!/bin/bash
# Creates a fresh store database on the local Firebird 3 server from db/schema.sql,
# and with --with-store-data also loads stubs/db-data/store.sql (the central server's delivery).
#
#   db/create.sh [--with-store-data] <database path>
#
# Environment:
#   FB_PASSWORD  SYSDBA password to set and use (default: masterkey)
#   MACHINE_ID   optional: registers this machine id for the store's till (hardware_info row 1)
#
# The server is started when port 3050 does not answer (/usr/sbin/fbguard -daemon -forever).
# The SYSDBA password is set once from the package's random one (/etc/firebird/3.0/SYSDBA.password).
# The database file must be writable by the firebird user: its folder is created and given to it.
set -e

HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
ROOT="$(dirname "$HERE")"
FB_PASSWORD="${FB_PASSWORD:-masterkey}"
PKG_PASSWORD_FILE=/etc/firebird/3.0/SYSDBA.password
ISQL=isql-fb

WITH_STORE=0
DB_PATH=""
for arg in "$@"; do
    case "$arg" in
        --with-store-data) WITH_STORE=1 ;;
        -h|--help) sed -n 2,13p "$0"; exit 0 ;;
        *) DB_PATH="$arg" ;;
    esac
done
if [ -z "$DB_PATH" ]; then
    echo "usage: $0 [--with-store-data] <database path>" >&2
    exit 2
fi
case "$DB_PATH" in
    /*) ;;
    *) DB_PATH="$(pwd)/$DB_PATH" ;;
esac

port_answers() {
    (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null
}

# 1. server
if ! port_answers; then
    echo "starting Firebird server"
    if [ "$(id -u)" = "0" ] && id firebird >/dev/null 2>&1; then
        mkdir -p /run/firebird3.0 && chown firebird:firebird /run/firebird3.0
        runuser -u firebird -- /usr/sbin/fbguard -daemon -forever
    else
        /usr/sbin/fbguard -daemon -forever
    fi
    for i in $(seq 1 60); do
        port_answers && break
        sleep 0.5
    done
    if ! port_answers; then
        echo "Firebird server does not answer on port 3050" >&2
        exit 1
    fi
fi

# 2. database folder, writable by the firebird user
DB_DIR="$(dirname "$DB_PATH")"
mkdir -p "$DB_DIR"
if [ "$(id -u)" = "0" ] && id firebird >/dev/null 2>&1; then
    case "$DB_DIR" in
        /var/lib/firebird/*) ;;
        *) chown firebird:firebird "$DB_DIR"; chmod 775 "$DB_DIR" ;;
    esac
fi

run_sql() { # password, database (or empty), sql text on stdin
    local pw="$1" db="$2"
    if [ -n "$db" ]; then
        $ISQL -q -b -ch UTF8 -user SYSDBA -password "$pw" "localhost:$db"
    else
        $ISQL -q -b -ch UTF8 -user SYSDBA -password "$pw"
    fi
}

# 3. drop the old database
if [ -e "$DB_PATH" ]; then
    if ! echo "DROP DATABASE;" | run_sql "$FB_PASSWORD" "$DB_PATH" >/dev/null 2>&1; then
        rm -f "$DB_PATH"
    fi
fi

# 4. create it; the first time with the package password, then set SYSDBA's password
create_db() {
    echo "CREATE DATABASE 'localhost:$DB_PATH' USER 'SYSDBA' PASSWORD '$1' DEFAULT CHARACTER SET UTF8;" | run_sql "$1" "" 2>&1
}
if ! out="$(create_db "$FB_PASSWORD")"; then
    if echo "$out" | grep -qi "password\|login"; then
        if [ ! -r "$PKG_PASSWORD_FILE" ]; then
            echo "SYSDBA password '$FB_PASSWORD' refused and $PKG_PASSWORD_FILE is not readable" >&2
            exit 1
        fi
        PKG_PASSWORD="$(sed -n 's/^ISC_PASSWORD="\{0,1\}\([^"]*\)"\{0,1\}$/\1/p' "$PKG_PASSWORD_FILE")"
        out="$(create_db "$PKG_PASSWORD")" || { echo "$out" >&2; exit 1; }
        echo "ALTER USER SYSDBA PASSWORD '$FB_PASSWORD';" | run_sql "$PKG_PASSWORD" "$DB_PATH"
        if [ -w "$PKG_PASSWORD_FILE" ]; then
            sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$FB_PASSWORD\"/" "$PKG_PASSWORD_FILE"
        fi
        echo "SYSDBA password set"
    else
        echo "$out" >&2
        exit 1
    fi
fi

# 5. schema, then the store data
run_sql "$FB_PASSWORD" "$DB_PATH" < "$ROOT/db/schema.sql"
echo "schema loaded into $DB_PATH"
if [ "$WITH_STORE" = "1" ]; then
    run_sql "$FB_PASSWORD" "$DB_PATH" < "$ROOT/stubs/db-data/store.sql"
    echo "store data loaded"
fi
if [ -n "$MACHINE_ID" ]; then
    echo "UPDATE hardware_info SET machine_hash = '$(printf '%s' "$MACHINE_ID" | sed "s/'/''/g")' WHERE id = 1; COMMIT;" | run_sql "$FB_PASSWORD" "$DB_PATH"
    echo "till 1 registered for machine id $MACHINE_ID"
fi
