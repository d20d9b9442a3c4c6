# Tests of the jobs, on a registry in a temp folder.
export MONO_REGISTRY_PATH=$(mktemp -d)
A=$MONO_REGISTRY_PATH/LocalMachine/software/autodesk/autocad B=bin/LayLockSel.bundle/Contents p=0 f=0
t() { if [ "$2" = "$3" ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL $1: got '$2'"; fi; }
seed() { rm -rf $A; mkdir -p $A/r18.2/acad-a001:409/variables/laylocksel $A/r19.0/acad-b001:409/variables $A/r19.0/other $A/r24.1/acad-5101:409; }
on() ( cd $A; grep -rl '>5003<' . | cut -d/ -f2,3 | sort | xargs; ls -d */*/*/laylocksel | grep -c r18 )
R='r19.0/acad-b001:409 r24.1/acad-5101:409
1' U='
1'
seed; mono $B/RegisterLayLockSel.exe; t register "$(on)" "$R"
mono $B/UnregisterLayLockSel.exe; t unregister "$(on)" "$U"
seed; mono bin/InstallerHost.exe bin; t install "$(on)" "$R"
mono bin/InstallerHost.exe /u bin; t uninstall "$(on)" "$U"
seed; env -u DISPLAY mono bin/InstallerHost.exe $(mktemp -d) 2>/dev/null; t "install without bundle" "$?$(on)" "1$U"
t "plug-in at 1" "$(mono $B/AcadHost.exe 1 Walls 0 Walls Doors | xargs)" "drawing 1: 0 Doors drawing 2: 0 Doors LAYLOCKSEL 0: 0 Walls Doors"
t "plug-in at 0" "$(mono $B/AcadHost.exe 0 Walls 0 Walls | xargs)" "drawing 1: 0 Walls drawing 2: 0 Walls LAYLOCKSEL 1: 0"
echo "$p passed, $f failed"; [ $f = 0 ]
