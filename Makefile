B=bin/LayLockSel.bundle/Contents
I=-r:System.Configuration.Install
all:
	mkdir -p $B
	mcs -out:$B/UnregisterLayLockSel.exe 001_UnregisterLayLockSel/src/UnregisterLayLockSel/Program.cs
	mcs -out:$B/RegisterLayLockSel.exe 004_RegisterLayLockSel/src/RegisterLayLockSel/Program.cs
	mcs -t:library $I -r:System.Windows.Forms -out:bin/CustomAction.dll 002_CustomAction/src/CustomAction/LayLockSelInstaller.cs
	mcs $I -r:bin/CustomAction.dll -out:bin/InstallerHost.exe stubs/InstallerHost.cs
	mcs -t:library -out:$B/AutoCAD.dll stubs/AutoCAD.cs
	mcs -t:library -r:$B/AutoCAD.dll -out:$B/LayLockSel.dll 003_part/src/LayLockSelSysVar.cs
	mcs -r:$B/AutoCAD.dll -out:$B/AcadHost.exe stubs/AcadHost.cs
test: all
	sh test.sh
.PHONY: all test
