B=bin/LayLockSel.bundle/Contents
all:
	mkdir -p $B
	mcs -out:$B/UnregisterLayLockSel.exe 001_UnregisterLayLockSel/src/UnregisterLayLockSel/Program.cs
	mcs -out:$B/RegisterLayLockSel.exe 004_RegisterLayLockSel/src/RegisterLayLockSel/Program.cs
test: all
	sh test.sh
.PHONY: all test
