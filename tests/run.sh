# Builds VHSSetupActions, runs it under Mono with stubs/, checks both jobs and the timer's kill.
dotnet build -v q src/VHSSetupActions || exit 1
export MONO_REGISTRY_PATH=$(mktemp -d)
sh stubs/host.sh
p=0 f=0
ok() { if [ $? = 0 ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
x() { o=$(timeout 40 mono src/VHSSetupActions/bin/Debug/net48/VHSSetupActions.exe "$1"); grep -rA1 GHCPATH "$MONO_REGISTRY_PATH" | grep -qF ">$1<"; }
x 'C:\ghc'; ok "job 2: GHCPATH"
echo "$o" | tr -d '\n' | grep -q 'wait... devenv /setup done!'; ok "job 1: devenv /setup"
printf '#!/bin/sh\nexec sleep 60\n' > "/Microsoft Visual Studio .NET 2003/Common7/IDE/devenv.exe"
x 'D:\ghc'; ok "kill: a hung devenv"
sh stubs/host.sh
echo "$p passed, $f failed"; [ $f = 0 ]
