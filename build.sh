#!/usr/bin/env bash
# Builds both parts, the stand-ins in stubs/ and the tests into bin/ (Mono's xbuild and mcs).
set -e
cd "$(dirname "$0")"
xbuild /nologo /v:minimal Wireless_Settings_DIALOG2/Wireless_Settings_DIALOG2.csproj
mcs -nologo -out:bin/WSET_Info_Service.exe -r:bin/Wireless_Settings.WSET_Info.dll -r:System.Runtime.Remoting stubs/WSET_Info_Service/*.cs
mcs -nologo -out:bin/SeedRegistry.exe stubs/registry/*.cs
mcs -nologo -d:TRACE -out:bin/Tests.exe -r:bin/Wireless_Settings.WSET_Info.dll -r:bin/Wireless_Settings_DIALOG2.exe \
    -r:System.Windows.Forms -r:System.Drawing -r:System.Runtime.Remoting tests/*.cs
