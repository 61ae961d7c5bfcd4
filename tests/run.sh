#!/bin/bash
# Serves a copy of the site on its own database with the project's start script and drives it with curl.
cd "$(dirname "$0")/.."; t=$(mktemp -d); cp -r start src $t; rm -f $t/src/App_Data/site.db
sqlite3 $t/src/App_Data/site.db ".read src/App_Data/schema.sql" "insert into Counsellor values('ann','pw',7);
insert into Room values(1,'R1','Java',30,7),(2,'R2','.NET',20,7),(3,'X1','PHP',10,8);
insert into BatchSchedule values('B2',2,2,'11:00','12:00'),('B1',1,2,'09:00','10:00'),('B3',1,3,'08:00','09:00'),('B4',3,2,'08:00','09:00')"
PORT=8190 $t/start > $t/log 2>&1 & s=$!
u=http://127.0.0.1:8190; j=$t/jar; pass=0; fail=0
for i in $(seq 120); do curl -sf $u/Default.aspx > /dev/null && break; sleep 1; done
ok() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
login() {
    p=$(curl -s -c $j $u/Default.aspx); v() { echo "$p" | sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p"; }
    curl -si -b $j -c $j $u/Default.aspx --data-urlencode __VIEWSTATE="$(v __VIEWSTATE)" \
        --data-urlencode __EVENTVALIDATION="$(v __EVENTVALIDATION)" -d "txtUserName=$1&txtPassword=$2&BtnLogin=Login"
}
call() { curl -s -b $j -H 'Content-Type: application/json' -d "$2" $u/Counsellor/Batches.aspx/$1; }
ok "wrong password refused" 'login ann no | grep -q "Username and Password is wrong!"'
ok "empty fields refused" 'login "" "" | grep -q "Username and Password is wrong!"'
ok "batches page needs a session" 'curl -si $u/Counsellor/Batches.aspx | grep -q "^Location: /Default.aspx"'
ok "sign-in redirects" 'login ann pw | grep -q "^Location: /Counsellor/Batches.aspx"'
ok "center in hidden field" 'curl -s -b $j $u/Counsellor/Batches.aspx | grep -q "id=\"centerHd\" name=\"centerHd\" value=\"7\""'
ok "rooms of the center" '[ "$(call getRooms "{\"centerId\":7}")" = "{\"d\":[{\"roomId\":1,\"roomName\":\"R1\",\"supportTech\":\"Java\",\"Strength\":30},{\"roomId\":2,\"roomName\":\"R2\",\"supportTech\":\".NET\",\"Strength\":20}]}" ]'
ok "no rooms of another center" '[ "$(call getRooms "{\"centerId\":8}")" = "{\"d\":[]}" ]'
ok "schedule of the day in order" '[ "$(call GetTodaysSchedule "{\"cid\":7,\"day\":2}")" = "{\"d\":[{\"startTime\":\"09:00\",\"endTime\":\"10:00\",\"roomName\":\"R1\",\"batchName\":\"B1\"},{\"startTime\":\"11:00\",\"endTime\":\"12:00\",\"roomName\":\"R2\",\"batchName\":\"B2\"}]}" ]'
ok "no schedule of another center" '[ "$(call GetTodaysSchedule "{\"cid\":8,\"day\":2}")" = "{\"d\":[]}" ]'
kill $s; wait $s; rm -rf $t
echo "$pass passed, $fail failed"; [ $fail = 0 ]
