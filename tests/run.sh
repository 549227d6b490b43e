#!/bin/bash
# Builds everything and runs all tests: inside the "pc" namespace of stubs/lan.sh (the discovery
# tests broadcast) with the box stand-in started in "box", under Xvfb for Windows Forms. Run as
# root.
set -e
cd "$(dirname "$0")/.."
dotnet build Pelrimex.sln -nologo -v q
bash stubs/box/box.sh start
# Mono's file dialogs open in the last folder kept in ~/.mono/mwf_config; one removed since (an
# earlier clone's) stops them on a message box.
rm -f ~/.mono/mwf_config
ip netns exec pc$LAN xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe bin/Pelrimex.Tests.dll -noshadow "$@"
