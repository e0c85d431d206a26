#!/usr/bin/env bash
# Starts the built QiDian.exe with mono as its users do, on an X display (run it under xvfb-run), and
# checks what it shows: its main window, or the text of each message box, copied with Ctrl+C.
cd "$(dirname "$0")/.."
tmp=$(mktemp -d) fails=0

# run VERSION [offline]: the stand-in service says VERSION is current ("" starts none); offline runs both
# in a network namespace with only loopback. Prints what the program showed, each followed by "|".
run() {
  ${2:+unshare -rn} sh -c '
    [ -n "$2" ] && ip link set lo up
    if [ -n "$1" ]; then
      mono stubs/Service/bin/Debug/net48/Service.exe "$1" > "$0/svc" & echo $! > "$0/svc.pid"
      until grep -q listening "$0/svc"; do sleep 0.2; done
    fi
    exec mono src/bin/Debug/net48/QiDian.exe' "$tmp" "$1" "$2" &
  local pid=$! shown= done= w
  for _ in $(seq 120); do
    if xdotool search --name '^QiDian$' > /dev/null; then shown+="main window|"; break; fi
    w=$(xdotool search --name '^OK$' | grep -vxF -e "${done:-none}" | head -1)
    if [ -n "$w" ]; then
      sleep 0.5
      xdotool windowfocus "$w" key ctrl+c
      sleep 0.5
      shown+="$(xclip -o -selection clipboard | sed -n 4p | cut -d: -f1)|"
      xdotool windowfocus "$w" key Return
      done+="$w"$'\n'
    fi
    kill -0 $pid 2> /dev/null || break
    sleep 0.5
  done
  kill $pid $(cat "$tmp/svc.pid" 2> /dev/null) 2> /dev/null
  wait $pid
  rm -f "$tmp/svc.pid" "$tmp/svc"
  echo "$shown"
}

check() {
  if [ "$2" = "$3" ]; then echo "ok: $1"; else echo "FAIL: $1: expected '$2', got '$3'"; fails=1; fi
}

check "main window when the version is current" "main window|" "$(run 1.0.0.0)"
check "offline message, no service call" "未连网！请先连网再启动本程序|" "$(run 1.0.0.0 offline)"
check "update message, then the update page's error" \
  "需要更新示例公司起点更新提示！|System.ComponentModel.Win32Exception (0x80004005)|" "$(run 9.0)"
check "startup error with no service" "System.ServiceModel.EndpointNotFoundException|" "$(run "")"
rm -rf "$tmp"
exit $fails
