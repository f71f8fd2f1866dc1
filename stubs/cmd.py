#!/usr/bin/env python3
"""Stand-in for the Windows command interpreter, reached as CMD.exe and cmd.exe on PATH.

It runs nothing: it prints the command it was given, one line, and exits 0. Two commands that the
toolkit reads back get real answers from a state file of installed store apps (QI_APPX_STATE):
the Get-AppxPackage listing prints the names of the script's own $AppsList that the file holds,
joined with commas, and a Remove-AppxPackage command takes its $app name out of the file.
Mono splits the command line the way a POSIX shell does, so a backslash outside quotes is
already gone when it arrives here.
"""
import os
import re
import sys

args = sys.argv[1:]
if args and args[0].upper() == "/C":
    args = args[1:]
command = " ".join('"%s"' % a if " " in a else a for a in args)
state = os.environ["QI_APPX_STATE"]


def installed():
    with open(state) as f:
        return [line.strip() for line in f if line.strip()]


if "Get-AppxPackage" in command and "$AppsList =" in command:
    names = re.findall(r"'([^']*)'", command.split("$AppsList =", 1)[1].split(";", 1)[0])
    print(",".join(name for name in names if name in installed()))
    sys.exit(0)

removal = re.search(r"\$app = '((?:[^']|'')*)'", command)
if removal and "remove-appxpackage" in command.lower():
    name = removal.group(1).replace("''", "'")
    left = [app for app in installed() if app != name]
    with open(state, "w") as f:
        f.writelines(app + "\n" for app in left)

print(command)
