#!/bin/sh
# Starts System Nucleus as `dotnet build SystemNucleus.sln` left it; builds nothing.
# Windows programs the program starts by name are found in stubs/bin; event logs are kept in
# the user's data folder. It needs an X display: without one, start it as `xvfb-run -a ./run.sh`.
here=$(cd "$(dirname "$0")" && pwd)
program="$here/Drarorix.SystemNucleus/bin/Debug/SystemNucleus.exe"
eventlog="${XDG_DATA_HOME:-$HOME/.local/share}/SystemNucleus/eventlog"

if [ ! -f "$program" ]; then
    echo "run.sh: $program is missing; build it with: dotnet build SystemNucleus.sln" >&2
    exit 1
fi
if [ -z "$DISPLAY" ]; then
    echo "run.sh: no display (DISPLAY is not set); start it as: xvfb-run -a ./run.sh" >&2
    exit 1
fi
mkdir -p "$eventlog"

PATH="$here/stubs/bin:$PATH"
MONO_IOMAP=all
MONO_EVENTLOG_TYPE="local:$eventlog"
export PATH MONO_IOMAP MONO_EVENTLOG_TYPE
exec mono "$program" "$@"
