#!/usr/bin/env python3
"""Stand-in balance for the scale drivers (013): a laboratory balance on a serial line.

Makes a pseudo-terminal pair with socat: PORT is the end the program under test opens (name it as
PortName in Dispenser/Scale/Scale.xml), PORT.balance the end this script answers on. It answers
the commands 013 sends, each ending in CR LF, with the load it is given, zero and tare applied:
  Mettler-Toledo (AS220Scale):  S -> "S S <net> g", T -> "T S <tare> g", Z -> "Z A"
  Sartorius (TE3202Scale):      ESC P -> "+<net> g", ESC T (tare) and ESC V (zero): no reply
The load (gross grams on the pan) is --weight, or the number in --weight-file, read again at every
command, so a user or a test can change it while the balance runs, plus what --pours put on it:
each tare puts the next of those on the pan (the sample the dispenser pours next), so a whole
calibration run can be given in advance.
Mono opens a pty only with ptymodem.c preloaded (see the README).

  python3 scale_balance.py /tmp/SollaTraScale --weight 12.5 [--weight-file F] [--pours 1.2,2.4] [-v]
"""
import argparse
import os
import signal
import subprocess
import sys
import time

ESC = "\x1b"


class Balance:
    def __init__(self, weight, weight_file, pours):
        self.gross = weight
        self.weight_file = weight_file
        self.pours = pours
        self.poured = 0.0
        self.zero = 0.0
        self.tare = 0.0

    def load(self):
        if self.weight_file:
            try:
                with open(self.weight_file) as f:
                    self.gross = float(f.read().strip())
            except (OSError, ValueError):
                pass
        return self.gross + self.poured

    def pour(self):
        if self.pours:
            self.poured += self.pours.pop(0)

    def answer(self, cmd):
        """Reply line (without CR LF) for one command line, or None for no reply."""
        gross = self.load()
        net = gross - self.zero - self.tare
        if cmd == "S":
            return "S S %10.4f g" % net
        if cmd == "T":
            self.tare = gross - self.zero
            self.pour()
            return "T S %10.4f g" % self.tare
        if cmd == "Z":
            self.zero, self.tare = gross, 0.0
            return "Z A"
        if cmd == ESC + "P":
            return "%s%9.2f g  " % ("-" if net < 0 else "+", abs(net))
        if cmd == ESC + "T":
            self.tare = gross - self.zero
            self.pour()
            return None
        if cmd == ESC + "V":
            self.zero, self.tare = gross, 0.0
            return None
        return None if cmd.startswith(ESC) else "ES"


def main():
    ap = argparse.ArgumentParser(description="Stand-in balance on a socat pseudo-terminal pair")
    ap.add_argument("port", help="path of the pty end the driver opens, e.g. /tmp/SollaTraScale")
    ap.add_argument("--weight", type=float, default=0.0, help="gross load in grams")
    ap.add_argument("--weight-file", help="file holding the gross load, read at every command")
    ap.add_argument("--pours", default="", help="grams, comma-separated: each tare pours the next")
    ap.add_argument("-v", "--verbose", action="store_true", help="print each command and reply")
    args = ap.parse_args()

    own = args.port + ".balance"
    for p in (args.port, own):
        if os.path.lexists(p):
            os.remove(p)
    socat = subprocess.Popen(["socat", "pty,raw,echo=0,link=" + args.port,
                              "pty,raw,echo=0,link=" + own])
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    try:
        while not (os.path.exists(args.port) and os.path.exists(own)):
            if socat.poll() is not None:
                sys.exit("socat failed")
            time.sleep(0.05)
        fd = os.open(own, os.O_RDWR | os.O_NOCTTY)
        balance = Balance(args.weight, args.weight_file, [float(p) for p in args.pours.split(",") if p])
        print("balance ready on " + args.port, flush=True)
        buf = b""
        while True:
            data = os.read(fd, 256)
            if not data:
                break
            buf += data
            while b"\n" in buf:
                line, buf = buf.split(b"\n", 1)
                cmd = line.decode("latin-1").strip("\r")
                reply = balance.answer(cmd)
                if reply is not None:
                    os.write(fd, (reply + "\r\n").encode("latin-1"))
                if args.verbose:
                    print(repr(cmd), "->", repr(reply), flush=True)
    except OSError:
        pass
    finally:
        socat.terminate()


if __name__ == "__main__":
    main()
