#!/usr/bin/env bash
# Starts the services the program needs: MariaDB (data in .data/mariadb of the work tree), the
# UserProfile database, the SQL Server stand-in (TDS on 127.0.0.1:1433, handing on to MariaDB)
# and, when present, the mail stand-in. Safe to run again: running services are left as they are.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
DATA="$ROOT/.data"
DATADIR="$DATA/mariadb"
SOCK=/run/mysqld/mysqld.sock
PORT="${SQLSERVER_PORT:-1433}"
mkdir -p "$DATA" /run/mysqld

command -v mariadbd >/dev/null || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null; }

# MariaDB: case-insensitive table names must be set before the data folder is initialised.
OPTS=(--no-defaults --user=root --datadir="$DATADIR" --socket="$SOCK" --skip-networking
      --lower-case-table-names=1 --sql-mode=NO_ENGINE_SUBSTITUTION,NO_BACKSLASH_ESCAPES --max-allowed-packet=256M
      --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --log-error="$DATA/mariadb.log"
      --pid-file="$DATA/mariadb.pid" --log-bin-trust-function-creators=1)
if ! mariadb --socket="$SOCK" -uroot -e 'select 1' >/dev/null 2>&1; then
  if [ ! -d "$DATADIR/mysql" ]; then
    rm -rf "$DATADIR"
    mariadb-install-db "${OPTS[@]:0:6}" --auth-root-authentication-method=socket >"$DATA/install.log" 2>&1
  fi
  nohup mariadbd "${OPTS[@]}" >/dev/null 2>&1 &
  for _ in $(seq 60); do mariadb --socket="$SOCK" -uroot -e 'select 1' >/dev/null 2>&1 && break; sleep 0.5; done
fi
[ "$(mariadb --socket="$SOCK" -uroot -N -e 'select @@lower_case_table_names')" = 1 ] \
  || { echo "MariaDB at $SOCK does not run with lower_case_table_names=1 (stop it first)" >&2; exit 1; }

# UserProfile database, loaded once.
if [ -z "$(mariadb --socket="$SOCK" -uroot -N -e "show databases like 'userprofile'")" ]; then
  mariadb --socket="$SOCK" -uroot < "$ROOT/database/UserProfile.sql"
fi

# SQL Server stand-in.
DLL="$ROOT/stubs/SqlServer/bin/Release/net10.0/SqlServer.dll"
if ! (exec 3<>/dev/tcp/127.0.0.1/"$PORT") 2>/dev/null; then
  if [ ! -f "$DLL" ] || [ -n "$(find "$ROOT/stubs/SqlServer" -name '*.cs' -newer "$DLL")" ]; then
    dotnet build -c Release "$ROOT/stubs/SqlServer/SqlServer.csproj" -v q -nologo >"$DATA/sqlserver-build.log" 2>&1 \
      || { cat "$DATA/sqlserver-build.log" >&2; exit 1; }
  fi
  CRM_MARIADB="${CRM_MARIADB:-Server=$SOCK;Protocol=Unix;User=root}" nohup dotnet "$DLL" "$PORT" >"$DATA/sqlserver.log" 2>&1 &
  for _ in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/"$PORT") 2>/dev/null && break; sleep 0.5; done
  (exec 3<>/dev/tcp/127.0.0.1/"$PORT") 2>/dev/null || { cat "$DATA/sqlserver.log" >&2; exit 1; }
fi

# Mail stand-in (stubs/mail): SMTP with STARTTLS on 127.0.0.1:2525, its certificate trusted by Mono.
[ -f "$ROOT/stubs/mail/start.sh" ] && bash "$ROOT/stubs/mail/start.sh"
echo "services up: MariaDB $SOCK, SQL Server stand-in 127.0.0.1:$PORT"
