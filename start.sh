#!/bin/bash
# Starts the built program from its own folder bin/, a whole sample update folder, on the sample
# machine of stubs/registry, under Xvfb when there is no display.
set -e
cd "$(dirname "$0")"
[ -f bin/ZALRANEX.exe ] || xbuild /nologo /verbosity:minimal ZALRANEX.csproj
install -D -m 755 stubs/cmd.exe /Windows/System32/cmd.exe
registry=$(mktemp -d)
cp -r stubs/registry/. "$registry"
cd bin
export MONO_IOMAP=all MONO_REGISTRY_PATH="$registry"
if [ -z "$DISPLAY" ]
then
	exec xvfb-run -a mono ZALRANEX.exe
fi
exec mono ZALRANEX.exe
