#!/usr/bin/env python3
# Stand-in for the TEMPer sensor on RS-232: a pty whose slave is linked to a fixed path that the
# setting portName can name (default /tmp/ttyTEMPer). It answers, per command byte:
#   01 82 77 FE        -> 82 00 <offset> FE      (offset: signed byte, 0.0625 degree steps)
#   01 85 DD 01 FE     -> nothing
#   01 81 55 06 v FE   -> keeps v as the offset, answers 01 81 55 55 00 FE
#   01 80 33 FE        -> 80 tH tL hH hL FE      (reading, signed big-endian 1/256 units, offset added)
# The reading comes, at each read, from the text file named by TEMPER_SENSOR: "<degC> <%RH>".
import os, sys, tty, struct

LENGTHS = {0x82: 4, 0x85: 5, 0x81: 6, 0x80: 4}


def reading():
    with open(os.environ["TEMPER_SENSOR"]) as f:
        t, h = f.read().split()[:2]
    return float(t), float(h)


def answer(frame, state):
    cmd = frame[1]
    if cmd == 0x82:
        return bytes([0x82, 0, state["offset"] & 0xFF, 0xFE])
    if cmd == 0x81:
        state["offset"] = struct.unpack("b", bytes([frame[4]]))[0]
        return bytes([0x01, 0x81, 0x55, 0x55, 0, 0xFE])
    if cmd == 0x80:
        t, h = reading()
        t += state["offset"] * 0.0625
        return bytes([0x80]) + struct.pack(">hh", round(t * 256), round(h * 256)) + bytes([0xFE])
    return b""


def main():
    path = sys.argv[1] if len(sys.argv) > 1 else "/tmp/ttyTEMPer"
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(path):
        os.remove(path)
    os.symlink(os.ttyname(slave), path)
    state = {"offset": 0}
    buf = b""
    while True:
        buf += os.read(master, 64)
        buf = buf[buf.find(b"\x01"):] if b"\x01" in buf else b""
        while len(buf) >= 2 and len(buf) >= LENGTHS.get(buf[1], 2):
            need = LENGTHS.get(buf[1], 2)
            frame, buf = buf[:need], buf[need:]
            os.write(master, answer(frame, state))


if __name__ == "__main__":
    main()
