#!/bin/bash
# Starts the site with start.sh and checks each job over HTTP.
cd "$(dirname "$0")/.."
u=http://127.0.0.1:8080
./start.sh > /tmp/qrcode_fendevex.log 2>&1 &
site=$!
for i in $(seq 120); do curl -sf $u/ > /dev/null && break; sleep 1; done
passed=0 failed=0
check() { # name, pattern, text
    if grep -q -- "$2" <<< "$3"; then ((passed++)); else ((failed++)); echo "FAIL: $1"; fi
}
check home 'href="/Home/About".*href="/Home/Contact".*href="/Qrgenerator"' "$(curl -s $u/)"
check about "Your application description page." "$(curl -s $u/Home/About)"
check contact "Your contact page." "$(curl -s $u/Home/Contact)"
check "form defaults" "value=\"00AAAAA0000A1Z0\".*value=\"EXAMPLE BUILDERS LTD\".*name=\"ValidUpto\" type=\"text\" value=\"$(date -d +10hours +%d.%m.%Y)" \
    "$(curl -s $u/Qrgenerator | tr -d '\n')"
pass() { # registration, form no, vehicle, mineral, weight, destination, valid upto posted, as printed
    loc=$(curl -s -o /dev/null -w '%{http_code} %{redirect_url}' --data-urlencode RegistrationNo="$1" --data-urlencode FormNo="$2" \
        --data-urlencode RegistrationOfVehicle="$3" --data-urlencode NameOfMineral="$4" --data-urlencode WeightOfMineral="$5" \
        --data-urlencode Destination="$6" --data-urlencode ValidUpto="$7" $u/Qrgenerator)
    check "$1 redirects" "^302 $u/Qrgenerator/PrintQr?" "$loc"
    page=$(curl -s "${loc#* }")
    for v in "$1" "$2" "$3" "$4" "$5" "$6" "$8"; do check "$1 shows $v" ">: $v</p>" "$page"; done
    grep -o 'base64,[^"]*' <<< "$page" | cut -c8- | base64 -d > /tmp/qrcode_fendevex.png
    check "$1 QR" "^Registration No: $1Form J No: $2 Vehicle No: $3Mineral: $4 Mineral Weight: $5 TonDestination Address: $6Driver Mob No: N / A        Valid Upto: $8$" \
        "$(zbarimg -q --raw /tmp/qrcode_fendevex.png 2> /dev/null)"
}
pass R-4471 FJ/2026/18 "MH12 AB 1234" Sand 12.5 "Pune Road" "11/12/2026 9:15 AM" "11.12.2026 9:15:00 AM"
pass KA-9 J7 "KA01 Z 9" Granite 30 Mysore "25/12/2026 11:40:00 PM" "25.12.2026 11:40:00 PM"
check "error page" "An error occurred while processing your request." "$(curl -s -L -d ValidUpto=tomorrow $u/Qrgenerator)"
kill $site
wait $site
echo "$passed passed, $failed failed"
[ $failed = 0 ]
