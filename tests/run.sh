#!/bin/bash
# Serves a copy of the site on its own database with the project's start script and drives it with curl.
cd "$(dirname "$0")/.."; t=$(mktemp -d); cp -r start src $t; rm -f $t/src/App_Data/site.db
sqlite3 $t/src/App_Data/site.db ".read src/App_Data/schema.sql" "insert into Counsellor values('ann','pw',7)"
PORT=8190 $t/start > $t/log 2>&1 & s=$!
u=http://127.0.0.1:8190; j=$t/jar; pass=0; fail=0
for i in $(seq 120); do curl -sf $u/Default.aspx > /dev/null && break; sleep 1; done
ok() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
login() {
    p=$(curl -s -c $j $u/Default.aspx); v() { echo "$p" | sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p"; }
    curl -si -b $j -c $j $u/Default.aspx --data-urlencode __VIEWSTATE="$(v __VIEWSTATE)" \
        --data-urlencode __EVENTVALIDATION="$(v __EVENTVALIDATION)" -d "txtUserName=$1&txtPassword=$2&BtnLogin=Login"
}
ok "wrong password refused" 'login ann no | grep -q "Username and Password is wrong!"'
ok "empty fields refused" 'login "" "" | grep -q "Username and Password is wrong!"'
ok "sign-in redirects" 'login ann pw | grep -q "^Location: /Counsellor/Batches.aspx"'
kill $s; wait $s; rm -rf $t
echo "$pass passed, $fail failed"; [ $fail = 0 ]
