#!/usr/bin/env python3
"""Stand-in for the device under test: no real device is attached here.

Usage: device.py /dev/ttyUSB<n> [--serial SERIAL] [COMMAND=REPLY ...]

Creates a pseudo-terminal and links it as the given port, so that SerialPort.GetPortNames()
lists it (Mono opens it with stubs/ptyserial.so preloaded). It answers like the device:
{"cmd":"serialno"} gets {"serialno":"SERIAL"}, a COMMAND line gets its REPLY, and any other
line gets "ERROR unknown command". A binary burst (an image) gets no reply. An empty REPLY, or
no --serial, leaves that line unanswered. Replies carry no line ending.

Mono's ReadExisting waits for data where .NET returns "", so the stand-in also sends a "ready"
line when the port is opened and about 0.8 s after each line or image it takes.
Every exchange is printed to stdout.
"""
import argparse
import os
import pty
import select
import signal
import sys
import time
import tty

SERIAL_REQUEST = '{"cmd":"serialno"}'
READY = b"ready\r\n"


def reply_to(line, serial, replies):
    if line == SERIAL_REQUEST:
        return '{"serialno":"%s"}' % serial if serial else ""
    return replies.get(line, "ERROR unknown command")


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("port")
    parser.add_argument("--serial", default="")
    parser.add_argument("replies", nargs="*", metavar="COMMAND=REPLY")
    args = parser.parse_intermixed_args()
    replies = dict(pair.split("=", 1) for pair in args.replies)

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.islink(args.port):
        os.unlink(args.port)
    os.symlink(os.ttyname(slave), args.port)
    # With its own copy of the slave closed, the master reports POLLHUP until the program opens
    # the port.
    os.close(slave)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("listening on", args.port, flush=True)

    poller = select.poll()
    poller.register(master, select.POLLIN)
    opened = False
    burst, last_byte, ready_at = b"", 0.0, None
    try:
        while True:
            events = sum(event for _, event in poller.poll(20))
            if events & select.POLLHUP:
                if opened:
                    print("port closed", flush=True)
                opened, burst, ready_at = False, b"", None
                time.sleep(0.05)
                continue
            if not opened:
                opened = True
                print("port opened", flush=True)
                ready_at = time.time() + 0.1
            if events & select.POLLIN:
                burst += os.read(master, 4096)
                last_byte = time.time()
                continue
            if burst and time.time() - last_byte > 0.1:
                try:
                    text = burst.decode("utf-8")
                except UnicodeDecodeError:
                    text = None
                if text is None or any(c < " " and c not in "\r\n\t" for c in text):
                    print("image of %d bytes" % len(burst), flush=True)
                else:
                    for line in filter(None, (l.strip("\r") for l in text.split("\n"))):
                        reply = reply_to(line, args.serial, replies)
                        print("<- %s\n-> %s" % (line, reply or "(no reply)"), flush=True)
                        if reply:
                            os.write(master, reply.encode("utf-8"))
                burst, ready_at = b"", time.time() + 0.8
            if ready_at and time.time() >= ready_at:
                os.write(master, READY)
                ready_at = None
    finally:
        os.unlink(args.port)


if __name__ == "__main__":
    main()
