#!/usr/bin/python3
# Stand-in for the optical instruments (no hardware here): one program serving every port path
# given on the command line (the instrument ends of socat pty pairs). It answers the commands the
# program sends, with computed values: a serial number per port, its own clock, and measurements
# from a simple model that moves with time; service mode follows the test settings.
# Usage: instrument.py PORT [PORT ...]
import datetime, math, os, random, re, select, sys, termios, time

T0 = time.time()
utcnow = lambda: datetime.datetime.now(datetime.timezone.utc).replace(tzinfo=None)


class Instrument:
    def __init__(self, path, n):
        self.fd = os.open(path, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
        a = termios.tcgetattr(self.fd)
        a[0] = a[1] = a[3] = 0
        termios.tcsetattr(self.fd, termios.TCSANOW, a)
        self.n, self.buf, self.reboot = n, b"", 0
        self.serial = "%05d" % (14020 + 7 * n)
        self.offset, self.clockset = random.uniform(-30, 30), False  # clock = system time + offset
        self.gain, self.aout = 1.0 + 0.01 * (n % 3), 100.0           # configured gain / analog factor
        self.sensors = [-35, 45, 20, 900, 1050, 1013, 0, 60, 0, 25]
        self.reset()

    def reset(self):
        self.service, self.test, self.text = False, {"GAIN": 0, "OFFSET": 0}, ""

    def now(self):
        return datetime.datetime.now() + datetime.timedelta(seconds=self.offset)

    def setclock(self, date=None, tm=None):
        c = self.now()
        if date:
            y, m, d = (int(x) for x in date.split("/"))
            c = c.replace(year=2000 + y, month=m, day=d)
        if tm:
            h, mi, s = (int(x) for x in tm.split(":"))
            c = c.replace(hour=h, minute=mi, second=s, microsecond=0)
        self.offset, self.clockset = (c - datetime.datetime.now()).total_seconds(), True

    def measure(self):
        t = time.time() - T0 + 97 * self.n
        w = lambda period, amp: amp * math.sin(2 * math.pi * t / period)
        ud = 606 * (1 + w(300, 0.02)) + random.gauss(0, 2)
        cn2 = 1e-14 * (1.2 + w(600, 0.6)) * 10 ** random.gauss(0, 0.03)
        temp, pres, wind = 15 + w(3600, 5), 1013 + w(1800, 2), max(0.0, 3 + w(120, 1.5) + random.gauss(0, 0.2))
        current = re.search(r"(\d+) MA", self.text)
        if self.service:
            if self.test["OFFSET"]:
                cn2 = 1e-18 * 10 ** random.gauss(0, 0.05)                    # about -60 dB
            elif self.test["GAIN"] in (10, 300):
                cn2 = 1e-12 * self.gain * 10 ** ((-0.4 if self.test["GAIN"] == 300 else 0) + random.gauss(0, 0.0002))
            if current:                                                       # test box current
                s, f = self.sensors, (int(current.group(1)) - 4) / 16
                temp, pres, wind = (s[i] + (s[i + 1] - s[i]) * f for i in (0, 3, 6))
        tk = temp + 273.15
        ct2 = cn2 * (tk * tk / (79e-6 * pres)) ** 2
        hfree = 1.2 * 1005 * 0.48 * 10 * math.sqrt(9.81 / tk) * (ct2 * 10 ** (2 / 3) / 4.9) ** 0.75
        return ud, 0.01 + cn2 * 1e12, cn2, ct2, hfree, 22 + w(900, 1.5), temp, pres, wind

    def status(self):
        c, rec = self.now(), int((time.time() - T0) / 60) + 1
        flags = (0x800 if self.service else 0) | (0 if self.clockset else 0x20)
        ud, var, cn2, ct2, hf, dt, at, p, ws = self.measure()
        v = [2, flags, 1, rec + 1, c.strftime("%y/%m/%d"), c.strftime("%H:%M:%S"), "%.1f" % ud, "%.4f" % var,
             "%.4e" % cn2, "%.3e" % (cn2 * 0.1), "%.4e" % (cn2 * 1.3), "%.4e" % (cn2 * 0.7), "%.4e" % ct2,
             "%.1f" % hf, "%.1f" % dt, "%.1f" % at, "%.1f" % p, "%.1f" % ws]
        return ".STATUS=" + "".join("%s;" % x for x in v)

    def answer(self, line):
        """Replies to one received line: records for queries, one .OK for the settings."""
        out, ok, verb = [], False, ""
        for part in line.split(";"):
            part = part.strip()
            if not part:
                continue
            if part.startswith("."):
                verb, part = re.match(r"\.(\w*)\s*(.*)", part).groups()
            key, _, val = (x.strip() for x in part.partition("="))
            c = self.now()
            if verb == "SHOW" and key == "VERSION":
                out.append(".VERSION='SERIALNR';'%s';'DOCNR';'LM2-%03d';'REL';4;'BOOT';3;'FIRMWARE';12;" % (self.serial, self.n))
            elif verb == "SHOW" and key == "CONFIG" and val == "1":
                out.append(".CONFIG=1;%d;10.5;0.5;149;1;80;1005;0.9;0.48;%.5f;1;2;" % (1500 + 100 * self.n, self.gain))
            elif verb == "SHOW" and key == "CONFIG":
                out.append(".CONFIG=2;%d;60;00:00;0;60;00:00;%d;99:99;99:99;5;60;10;2;3;" % (self.n, 1 if self.service else 0))
            elif verb == "CONFIG" and part == "SENSORS SHOW":
                out.append(".SENSORS=" + "".join("%s;" % x for x in self.sensors) + "%.2f;" % self.aout)
            elif verb == "SHOW" and key in ("TRACKWINDOW", "PGA"):
                out.append(".%s=%d;" % (key, 8 if key == "PGA" else 40))
            elif verb == "SHOW" and key in ("TIME", "DATE"):
                out.append(".%s=%s;" % (key, c.strftime("%H:%M:%S" if key == "TIME" else "%y/%m/%d")))
            elif verb == "GET" and key == "STATUS":
                out.append(self.status())
            elif verb == "GET" and key == "POSITION":
                u = utcnow()
                out.append(".STATUS=7;%s;A;%09.4f;N;%010.4f;E;0.0;0.0;%s;" % (u.strftime("%H%M%S.00"), 5207.1234 + self.n, 452.5678 + self.n, u.strftime("%d%m%y")))
            elif verb == "RESET":
                self.reset()
                self.reboot, ok = time.time() + 3, True
            elif verb == "SET" and key in ("TIME", "DATE"):
                self.setclock(val if key == "DATE" else None, val if key == "TIME" else None)
                ok = True
            elif verb in ("SET", "CLEAR") and key == "DEBUG":
                self.service, ok = verb == "SET" and val == "1", True
            elif verb == "TEST" and val:
                self.test[key], ok = float(val), True
            elif verb == "CONFIG" and key in ("GAIN", "ANALOGOUTPUT") and val:
                setattr(self, "gain" if key == "GAIN" else "aout", float(val))
                ok = True
            elif verb == "DISPLAY":
                self.text, ok = part[5:].strip("' ") if key.startswith("TEXT") else "", True
                if self.text == "GPS TEST":                                   # the GPS sets the clock
                    self.offset, self.clockset = (utcnow() - datetime.datetime.now()).total_seconds(), True
            else:
                out.append(".ERROR=0002;'Unknown command %s %s';" % (verb, part))
        return out + ([".OK"] if ok else [])

    def receive(self):
        try:
            data = os.read(self.fd, 4096)
        except BlockingIOError:
            return
        except OSError:                                                      # the pty pair is gone
            sys.exit(0)
        if not data:
            sys.exit(0)
        if time.time() < self.reboot:                                        # restarting: deaf
            return
        self.buf += data
        while re.search(b"[\r\n]", self.buf):
            line, self.buf = re.split(b"[\r\n]", self.buf, 1)
            line = line.decode("ascii", "replace").strip().upper()
            if line:
                os.write(self.fd, "".join(r + "\r\n" for r in self.answer(line)).encode())


ports = [Instrument(p, i) for i, p in enumerate(sys.argv[1:])]
while True:
    ready, _, _ = select.select([p.fd for p in ports], [], [], 1)
    for p in ports:
        if p.fd in ready:
            p.receive()
