#!/usr/bin/env bash
# The project's two commands (see README.md):
#   bash run.sh test    installs what is missing, builds, starts Xvfb and PostgreSQL, runs the tests
#   bash run.sh start   the same setup, then the licence server stand-in and the program
set -euo pipefail
cd "$(dirname "$0")"
sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo

missing=""
for package in mono-complete xvfb postgresql fonts-dejavu-core; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    $sudo apt-get update -qq
    $sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi

# PostgreSQL and the index database, made from src/schema.sql
read -r version cluster port status _ < <(pg_lsclusters -h | head -n 1)
if [ "$status" = down ]; then
    # A socket lock file left by a server that is gone (a restored machine keeps them) stops the start.
    $sudo rm -f /var/run/postgresql/.s.PGSQL.$port.lock
    $sudo pg_ctlcluster $version $cluster start
fi
psql_admin() { $sudo runuser -u postgres -- psql -v ON_ERROR_STOP=1 -tAq "$@"; }
[ -n "$(psql_admin -c "SELECT 1 FROM pg_roles WHERE rolname = 'pfsearch'")" ] || psql_admin -c "CREATE ROLE pfsearch LOGIN PASSWORD 'pfsearch'"
[ -n "$(psql_admin -c "SELECT 1 FROM pg_database WHERE datname = 'pfsearch'")" ] || psql_admin -c "CREATE DATABASE pfsearch OWNER pfsearch"
PGPASSWORD=pfsearch psql -q -h localhost -U pfsearch -d pfsearch -v ON_ERROR_STOP=1 -f src/schema.sql

# Xvfb, when no display is set (the tests always need one)
if [ -z "${DISPLAY:-}" ]; then
    for display in $(seq 99 120); do
        Xvfb :$display -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
        sleep 2
        # Xvfb ends at once where the display is taken: try the next one.
        if kill -0 $! 2>/dev/null; then
            export DISPLAY=:$display
            break
        fi
    done
fi
export MONO_IOMAP=all

case "${1:-}" in
    test)
        dotnet test tests/PlagiarismFinder.Tests
        ;;
    start)
        dotnet build stubs/LicenseServer -o build/LicenseServer
        dotnet build src -o build/PlagiarismFinder
        # The licence server stand-in, on the address of the LicenseServerUrl setting
        if ! (exec 3<>/dev/tcp/127.0.0.1/8766) 2>/dev/null; then
            mono build/LicenseServer/LicenseServer.exe http://127.0.0.1:8766/ &
            sleep 2
        fi
        mono build/PlagiarismFinder/PlagiarismFinder.exe
        ;;
    *)
        echo "usage: bash run.sh test|start" >&2
        exit 2
        ;;
esac
