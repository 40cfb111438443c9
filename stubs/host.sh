# Stand-in for the Windows host: a devenv.exe of VS.NET 2003 that prints what it was asked,
# where Mono starts it, and the machine key Session Manager\Environment in Mono's registry.
d="/Microsoft Visual Studio .NET 2003/Common7/IDE"
mkdir -p "$d" "${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/system/currentcontrolset/control/session manager/environment"
printf '#!/bin/sh\necho " devenv $*"\n' > "$d/devenv.exe"
chmod +x "$d/devenv.exe"
