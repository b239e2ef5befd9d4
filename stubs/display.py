#!/usr/bin/python3
# Stand-in for the remote display (no hardware here): reads the frames the program writes to the
# display port (STX, two-digit station id, "W", text, ETX; 9600 baud) from the display end of a
# socat pty pair and prints each text it receives.
# Usage: display.py PORT
import os, re, sys, termios

fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
a = termios.tcgetattr(fd)
a[0] = a[1] = a[3] = 0
a[4] = a[5] = termios.B9600
termios.tcsetattr(fd, termios.TCSANOW, a)
buf = b""
while True:
    try:
        data = os.read(fd, 256)
    except OSError:
        data = b""
    if not data:                    # the pty pair is gone
        break
    buf += data
    for text in re.findall(rb"\x02\d\dW(.*?)\x03", buf):
        print(text.decode("ascii", "replace"), flush=True)
    buf = buf[buf.rfind(b"\x03") + 1:]
