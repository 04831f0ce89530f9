#!/usr/bin/env bash
# VelbeRia をこのマシンで起動する。作業フォルダ run/VelbeRia に BcTouch.exe (空ファイル: 有無だけを
# 見る)、LOG と STPayment.ini を用意し、サインインのスタブ (stubs/SignIn) を起動して TokenHost を
# それに向け、Xvfb の下で MONO_IOMAP=all で起動する。外部のホストへの接続は閉じたローカルポートへ
# 向ける (インターネットには出ない)。
# usage: start.sh [allow|deny|error]   (サインインのスタブの応答。既定は allow)
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
work=$top/run/VelbeRia
port=${SIGNIN_PORT:-18080}
dotnet build "$top/004_VelbeRia" -v q -nologo
dotnet build "$top/stubs/SignIn" -v q -nologo
mkdir -p "$work/LOG"
touch "$work/BcTouch.exe"
printf '[System]\r\nTokenHost=http://127.0.0.1:%s/sign/\r\n' "$port" > "$work/STPayment.ini"
mono "$top/stubs/SignIn/bin/Debug/net48/SignIn.exe" "$port" "${1:-allow}" &
signin=$!
trap 'kill $signin' EXIT
cd "$work"
export MONO_IOMAP=all http_proxy=http://127.0.0.1:9 no_proxy=127.0.0.1
# フォームのレイアウトと同じ寸法の日本語フォント (fonts.conf を参照)
export FONTCONFIG_FILE="$top/004_VelbeRia/fonts.conf"
exe="$top/004_VelbeRia/bin/Debug/net48/VelbeRia.exe"
# DISPLAY があればそこへ、なければ Xvfb の下で
if [ -n "${DISPLAY:-}" ]; then mono "$exe"; else xvfb-run -a -s "-screen 0 1024x768x24" mono "$exe"; fi
