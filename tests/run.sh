#!/usr/bin/env bash
# Builds, serves a copy of src/ with a database of its own through nginx.conf and the FastCGI server,
# and POSTs to both pages as a WAP visitor would.
set -u
cd "$(dirname "$0")/.."
dotnet build -nologo -v q || exit 1
run=$(mktemp -d)
cp -r src "$run/src"
rm -f "$run/src/App_Data/EvreTix.db"
sed -i 's/value="EvreTix"/value="TestSite"/' "$run/src/web.config"
sqlite3 "$run/src/App_Data/EvreTix.db" ".read src/App_Data/schema.sql" "
INSERT INTO UserInfo (UserName, GroupID) VALUES ('five', 5), ('four', 4);
INSERT INTO WapNoverNVedio (Id, Name, Type, Content) VALUES
    (1, 'Tutor', '兼职信息', 'Maths at night'), (2, 'Novel', '小说', 'A story'), (3, 'Waiter', '兼职信息', 'Weekends');"
fastcgi-mono-server4 /applications=/:"$run/src" /socket=tcp:127.0.0.1:9000 & fcgi=$!
nginx -p "$run" -c "$PWD/nginx.conf" & web=$!
trap 'kill $fcgi $web; wait; rm -rf "$run"' EXIT
for i in $(seq 60); do
    curl -sf -o /dev/null -d log= http://127.0.0.1:8080/Default.aspx && break
    sleep 1
done

passed=0 failed=0
post() { page=$1 form=$2; out=$(curl -s -d "$form" "http://127.0.0.1:8080/$page"); }
ok() { if [ "$1" = 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $page $form: $2"; fi; }
has() { grep -qF -- "$1" <<< "$out"; ok $? "has $1"; }
lacks() { ! grep -qF -- "$1" <<< "$out"; ok $? "lacks $1"; }

post Default.aspx log=five_1
has "<card id='main' title='TestSite交友社区' ><p align='left'><anchor>TestSite<go"
has "<anchor>Tutor<go href='Part_TimeInfo.aspx' method='post'><postfield name=\"log\" value=\"five_1\"/><postfield name=\"id\" value=\"1\"/>"
has "<anchor>Waiter<go href='Part_TimeInfo.aspx' method='post'><postfield name=\"log\" value=\"five_1\"/><postfield name=\"id\" value=\"3\"/>"
lacks Novel
for form in log=four_1 log=nobody_1; do
    post Default.aspx $form
    has 对不起,只有五星级用户才可以查看！
done
post Default.aspx log=
has 您还没登录,请先登录!

post Part_TimeInfo.aspx 'log=five_1&id=3'
has '标题:Waiter<br/>内容:Weekends'
for form in id=3 'log=four_1&id=3'; do
    post Part_TimeInfo.aspx "$form"
    lacks Weekends
done
post Part_TimeInfo.aspx 'log=five_1&id=abc'
has '<br/><br/></p></card></wml>'

echo "$passed passed, $failed failed"
[ $failed = 0 ]
