#!/usr/bin/env bash
# Runs a .NET Framework program in a 32-bit Mono (armhf, under qemu-arm-static), so that pointers
# are 4 bytes as the game's native layouts expect. Installs the runtime on first use.
# Usage: scripts/mono32.sh PROGRAM.exe [ARGS...]   Runtime root: $MONO32 (default /opt/mono32).
set -euo pipefail
R=${MONO32:-/opt/mono32}
if [ ! -x "$R/usr/bin/mono-sgen" ] || [ ! -f "$R/etc/mono/config32" ]; then
  dpkg --add-architecture armhf
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends mono-devel qemu-user-static >/dev/null
  tmp=$(mktemp -d)
  (cd "$tmp" && apt-get download -qq mono-runtime-sgen:armhf mono-runtime-common:armhf libc6:armhf \
     libgcc-s1:armhf zlib1g:armhf libgssapi-krb5-2:armhf libkrb5-3:armhf libk5crypto3:armhf \
     libkrb5support0:armhf libcom-err2:armhf libkeyutils1:armhf libssl3:armhf) 2>/dev/null
  mkdir -p "$R"
  for f in "$tmp"/*.deb; do dpkg -x "$f" "$R"; done
  rm -rf "$tmp"
  ln -sfn /usr/lib/mono "$R/usr/lib/mono"
  sed 's#\$mono_libdir/##' "$R/etc/mono/config" > "$R/etc/mono/config32"
fi
exec env QEMU_LD_PREFIX="$R" LD_LIBRARY_PATH="$R/usr/lib" \
  qemu-arm-static "$R/usr/bin/mono-sgen" --config "$R/etc/mono/config32" "$@"
