#!/bin/bash
# Installs what is missing from Debian's packages, builds the program and its tests, and runs the
# tests under Xvfb from their build folder, the update folder that they lay packages in.
set -e
cd "$(dirname "$0")"
packages="mono-complete nunit-console libnunit-cil-dev xvfb xauth"
if ! dpkg -s $packages >/dev/null 2>&1
then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
xbuild /nologo /verbosity:minimal tests/ZALRANEX.Tests.csproj
install -D -m 755 stubs/cmd.exe /Windows/System32/cmd.exe
registry=$(mktemp -d)
cp -r stubs/registry/. "$registry"
cd tests/bin
MONO_IOMAP=all MONO_REGISTRY_PATH="$registry" xvfb-run -a mono ZALRANEX.Tests.exe
