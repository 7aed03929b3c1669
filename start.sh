#!/usr/bin/env bash
# 启动网站:安装缺少的软件包,启动 MariaDB(首次建库、导入表结构),编译,
# 再启动 fastcgi-mono-server4 与 nginx,地址 http://127.0.0.1:8080/
set -e
cd "$(dirname "$0")"
root=$PWD
run=$root/.run
mkdir -p "$run"

need=""
for p in mono-complete mono-fastcgi-server4 nginx mariadb-server; do
  dpkg -s $p >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi

# 重启时只停掉本脚本记录的进程
for n in nginx fastcgi mariadb; do
  if [ -f "$run/$n.pid" ]; then
    pid=$(cat "$run/$n.pid")
    kill "$pid" 2>/dev/null && while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
    rm -f "$run/$n.pid"
  fi
done

mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
[ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
setsid mariadbd --user=mysql --datadir=/var/lib/mysql --socket=/run/mysqld/mysqld.sock \
  --bind-address=127.0.0.1 --port=3306 >"$run/mariadb.log" 2>&1 < /dev/null &
echo $! > "$run/mariadb.pid"
for i in $(seq 60); do mariadb -e 'select 1' >/dev/null 2>&1 && break; sleep 0.5; done
mariadb -e "create database if not exists singlenovel character set utf8mb4;
  create user if not exists 'singlenovel'@'127.0.0.1' identified by 'singlenovel';
  grant all on singlenovel.* to 'singlenovel'@'127.0.0.1';"
mariadb singlenovel -e 'select 1 from SingleBook_Admin' >/dev/null 2>&1 || mariadb singlenovel < SingleNovelweb/schema.sql

dotnet build SingleNovelweb/SingleNovelweb.csproj -nologo -v q

cd SingleNovelweb/src
MONO_IOMAP=all setsid fastcgi-mono-server4 /applications=/:"$PWD"/ /socket=tcp:127.0.0.1:9000 \
  >"$run/fastcgi.log" 2>&1 < /dev/null &
echo $! > "$run/fastcgi.pid"
cd "$root"
nginx -p "$root/" -c nginx.conf
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8080/ && curl -sf -o /dev/null http://127.0.0.1:8080/Admin/login.aspx && break; sleep 1; done
echo "http://127.0.0.1:8080/"
