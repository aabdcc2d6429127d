#!/usr/bin/env bash
# Stand-in for the Windows domain (Active Directory): starts a private slapd (Debian's
# OpenLDAP server) as a background daemon on ldap://127.0.0.1:<port>, with its config and
# database in <dir>, seeded from seed.ldif with one user whose uid is the logged-on user.
# Anonymous read (slapd's default). Stop it with: kill "$(cat <dir>/slapd.pid)"
#   usage: start-slapd.sh <port> <dir>
set -euo pipefail
export PATH="$PATH:/usr/sbin"
port="$1"
dir="$(mkdir -p "$2" && cd "$2" && pwd)"
here="$(cd "$(dirname "$0")" && pwd)"

rm -rf "$dir/data"
mkdir -p "$dir/data"
cat > "$dir/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
pidfile $dir/slapd.pid
modulepath /usr/lib/ldap
moduleload back_mdb
database mdb
maxsize 10485760
suffix "dc=obdetro,dc=local"
rootdn "cn=admin,dc=obdetro,dc=local"
directory $dir/data
CONF

sed "s/@USER@/$(id -un)/g" "$here/seed.ldif" | slapadd -q -f "$dir/slapd.conf"
slapd -f "$dir/slapd.conf" -h "ldap://127.0.0.1:$port/"

for i in $(seq 1 50); do
    if ldapsearch -x -LLL -H "ldap://127.0.0.1:$port/" -b "dc=obdetro,dc=local" -s base dn >/dev/null 2>&1; then
        exit 0
    fi
    sleep 0.1
done
echo "slapd did not answer on 127.0.0.1:$port" >&2
exit 1
