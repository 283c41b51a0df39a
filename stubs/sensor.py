#!/usr/bin/env python3
"""Stand-in for the temperature sensor on the program's serial port.

Opens a pseudo-terminal, prints its device name (the port name to give the program), and answers
each request line "1" or "2" with that pair of the readings given on the command line, as a line
"first,second":  python3 stubs/sensor.py 21.5 19.0 12.0 8.5
"""
import os
import pty
import sys
import tty

readings = sys.argv[1:]
master, slave = pty.openpty()
tty.setraw(slave)
print(os.ttyname(slave), flush=True)
pending = b''
while True:
    data = os.read(master, 256)
    if not data:
        break
    pending += data
    while b'\n' in pending:
        line, pending = pending.split(b'\n', 1)
        request = line.strip().decode('ascii', 'replace')
        if request.isdigit():
            pair = readings[2 * int(request) - 2:2 * int(request)]
            if len(pair) == 2:
                os.write(master, (','.join(pair) + '\n').encode('ascii'))
