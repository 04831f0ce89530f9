#!/usr/bin/env bash
# VelbeRia をこのマシンで起動する。作業フォルダ (既定は run/VelbeRia) に BcTouch.exe (空ファイル:
# 有無だけを見る)、LOG と STPayment.ini を用意し、Xvfb の下で MONO_IOMAP=all で起動する。
# 外部のホストへの接続は閉じたローカルポートへ向ける (インターネットには出ない)。
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
work=${1:-$top/run/VelbeRia}
dotnet build "$top/004_VelbeRia" -v q -nologo
mkdir -p "$work/LOG"
touch "$work/BcTouch.exe"
[ -f "$work/STPayment.ini" ] || printf '[System]\r\n' > "$work/STPayment.ini"
cd "$work"
export MONO_IOMAP=all http_proxy=http://127.0.0.1:9 no_proxy=127.0.0.1
exe="$top/004_VelbeRia/bin/Debug/net48/VelbeRia.exe"
# DISPLAY があればそこへ、なければ Xvfb の下で
if [ -n "${DISPLAY:-}" ]; then mono "$exe"; else xvfb-run -a -s "-screen 0 1024x768x24" mono "$exe"; fi
