B=bin/LayLockSel.bundle/Contents
I=-r:System.Configuration.Install
all:
	mkdir -p $B
	mcs -out:$B/UnregisterLayLockSel.exe src/UnregisterLayLockSel/Program.cs
	mcs -out:$B/RegisterLayLockSel.exe src/RegisterLayLockSel/Program.cs
	mcs -t:library $I -r:System.Windows.Forms -out:bin/CustomAction.dll src/CustomAction/LayLockSelInstaller.cs
	mcs $I -r:bin/CustomAction.dll -out:bin/InstallerHost.exe stubs/InstallerHost.cs
	mcs -t:library -out:$B/AutoCAD.dll stubs/AutoCAD.cs
	mcs -t:library -r:$B/AutoCAD.dll -out:$B/LayLockSel.dll src/LayerLockSelection/LayLockSelSysVar.cs
	mcs -r:$B/AutoCAD.dll -out:$B/AcadHost.exe stubs/AcadHost.cs
test: all
	sh test.sh
.PHONY: all test
