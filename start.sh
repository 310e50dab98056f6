#!/usr/bin/env bash
# Builds EVVOLIN and starts it in run/ with a database made from schema.sql, Pth.ini,
# path.txt and the terminal stand-in (stubs/terminal.py) on 127.0.0.2.
set -e
cd "$(dirname "$0")"
dotnet build EVVOLIN.csproj -nologo -v q
mkdir -p run
if [ ! -f run/evvolin.sdf ]; then
  python3 - <<'SQL'
import sqlite3
db = sqlite3.connect('run/evvolin.sdf')
db.executescript(open('schema.sql').read())
db.executescript("""
INSERT INTO kart_grubu VALUES (1, 'PERSONEL');
INSERT INTO bolumler VALUES ('MERKEZ');
INSERT INTO ipler VALUES (1, 'TERMINAL 1', 'GIRIS', '127.0.0.2', 9747);
INSERT INTO kapi VALUES (1, 'ANA KAPI', 1, 0, 1, 1);
""")
db.commit()
SQL
fi
[ -f run/Pth.ini ] || echo "$PWD/run/evvolin.sdf" > run/Pth.ini
[ -f run/path.txt ] || printf 'C:\\TERMINAL\\PT601E\\\nC:\\YEDEK\\PT601E\\\n13\n0\n\n' > run/path.txt
python3 stubs/terminal.py --host 127.0.0.2 > run/terminal.log 2>&1 &
stand_in=$!
trap 'kill $stand_in 2>/dev/null' EXIT
export EVVOLIN_DISCOVERY=127.0.0.2 MONO_IOMAP=all
cd run
if [ -n "$DISPLAY" ]; then mono ../bin/Debug/net48/EVVOLIN.exe; else xvfb-run -a -s "-screen 0 1280x1024x24" mono ../bin/Debug/net48/EVVOLIN.exe; fi
