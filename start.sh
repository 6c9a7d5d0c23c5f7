#!/bin/bash
# Installs what is missing, then starts the database and the site on 127.0.0.1:8080.
set -e
cd "$(dirname "$0")"
if ! command -v fastcgi-mono-server4 nginx mariadb >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel mono-fastcgi-server4 nginx-light mariadb-server >/dev/null
fi
service mariadb start >/dev/null
if ! mariadb -e "USE shop" 2>/dev/null; then
  mariadb -e "CREATE DATABASE shop; CREATE USER IF NOT EXISTS shop@localhost IDENTIFIED BY 'shop'; GRANT ALL ON shop.* TO shop@localhost"
  mariadb shop < db/schema.sql
fi
dotnet build Site.csproj -v q -nologo >/dev/null
mkdir -p obj
pgrep -f "applications=/:$PWD/src" >/dev/null ||
  setsid fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 >obj/mono.log 2>&1 < /dev/null &
nginx -p "$PWD" -c nginx.conf -s reload 2>/dev/null || nginx -p "$PWD" -c nginx.conf
url=http://127.0.0.1:8080/Admin/AdminHome.aspx
for i in $(seq 60); do
  curl -sf -o /dev/null "$url" && { echo "$url"; exit 0; }
  sleep 2
done
echo "No answer from $url; see obj/mono.log" >&2
exit 1
