#!/usr/bin/env bash
# Stand-in for the Windows desktop (user32.dll, gdi32.dll) under Mono: builds desktop.c into
# stubs/build/ and runs the given command with a Mono config (MONO_CONFIG) that maps the
# program's User32 and GDI32 P/Invokes, and libgdiplus's GdipCreateBitmapFromHBITMAP, to it.
# Nothing of it goes into the program's bin/.
#   usage: bash stubs/desktop/run.sh COMMAND [ARGS...]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
build="$here/../build"
mkdir -p "$build"
build=$(cd "$build" && pwd)
lib="$build/libdesktop.so"

if [ ! -f "$lib" ] || [ "$here/desktop.c" -nt "$lib" ]; then
    gcc -shared -fPIC -O2 -o "$lib" "$here/desktop.c" -lX11 -ldl
fi

entries() { # $1 = dll name, then the functions
    local dll=$1 f
    shift
    printf '\t<dllmap dll="%s">\n' "$dll"
    for f in "$@"; do
        printf '\t\t<dllentry dll="%s" name="%s" target="%s"/>\n' "$lib" "$f" "$f"
    done
    printf '\t</dllmap>\n'
}
{
    sed '/<\/configuration>/d' /etc/mono/config
    entries user32.dll GetDesktopWindow GetWindowDC ReleaseDC
    entries gdi32.dll CreateCompatibleDC CreateCompatibleBitmap SelectObject BitBlt DeleteDC DeleteObject
    entries gdiplus GdipCreateBitmapFromHBITMAP
    # Mono takes the library of a dll's last map for the functions that no entry names, so the
    # maps of these two to libgdiplus come again after the entries.
    grep -E 'dll="(gdiplus|gdi32\.dll)" target=' /etc/mono/config
    echo '</configuration>'
} > "$build/mono.config"

export MONO_CONFIG="$build/mono.config"
exec "$@"
