# Sourced by test.sh and start.sh with DB set: installs what is missing, starts MariaDB, creates the
# database $DB from src/schema.sql with the user reader (password reader), starts Xvfb when there
# is no display and the feed stand-in on 127.0.0.1:$FEED_PORT (its requests logged in
# /tmp/feedserver.log), stopping both on exit.
set -e
cd "$(dirname "${BASH_SOURCE[0]}")/.."
SUDO=$([ "$(id -u)" = 0 ] || echo sudo)
FEED_PORT=${FEED_PORT:-18080}

missing=""
command -v mono >/dev/null || missing="$missing mono-devel libgdiplus"
command -v Xvfb >/dev/null || missing="$missing xvfb"
command -v mariadbd >/dev/null || [ -x /usr/sbin/mariadbd ] || missing="$missing mariadb-server"
if [ -n "$missing" ]; then
  $SUDO apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq $missing >/dev/null
fi

$SUDO mysqladmin ping >/dev/null 2>&1 || $SUDO service mariadb start >/dev/null
$SUDO mysql -uroot <<SQL
CREATE DATABASE IF NOT EXISTS $DB;
CREATE USER IF NOT EXISTS 'reader'@'localhost' IDENTIFIED BY 'reader';
GRANT ALL ON $DB.* TO 'reader'@'localhost';
SQL
$SUDO mysql -uroot "$DB" < src/schema.sql

python3 stubs/feed/feedserver.py "$FEED_PORT" 2>/tmp/feedserver.log &
PIDS=$!
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
  PIDS="$PIDS $!"
  export DISPLAY=:99
fi
trap 'kill $PIDS 2>/dev/null' EXIT
