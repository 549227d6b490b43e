#!/usr/bin/env python3
# The box's answer to iDiscover datagrams (Pelrimex.Common iDiscover.cs, BoxDiscover BoxDiscover.cs)
# on UDP 9904:
# CODE=101 (discover) is answered with 201, CODE=151 (resolve) with 251 when NAME is this box's.
# Values come from the box's settings, which box.sh puts into the environment.
# "discover.py CODE" instead announces the box once to the LAN's broadcast address on UDP 9904:
# box.sh sends 201 (here I am) at start and 301 (going away) at stop.
import hashlib, os, socket, sys

CRLF = b"\r\n"
HEADER = "iDiscover Server 0.2 FennoTro stand-in"
KEYS = ("NAME", "ADDRESS", "HARDWARE", "PRODUCT", "OS", "CAPACITY", "SERIAL")


def parse(data):
    # HASH is the md5 (lowercase hex) of every byte before it, and ends the datagram.
    i = data.rfind(b"HASH=")
    if i < 0 or (i > 0 and not data[:i].endswith(CRLF)):
        return None
    if hashlib.md5(data[:i]).hexdigest() != data[i + 5:].strip().decode("ascii", "replace"):
        return None
    lines = data[:i].decode("utf-8", "replace").split("\r\n")[1:]
    return dict(l.split("=", 1) for l in lines if "=" in l)


def reply(code):
    raw = HEADER + "\r\nCODE=%d\r\n" % code
    raw += "".join("%s=%s\r\n" % (k, os.environ[k]) for k in KEYS)
    return raw.encode("utf-8") + b"HASH=" + hashlib.md5(raw.encode("utf-8")).hexdigest().encode()


def main():
    listen = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    # Every box on the LAN listens on the port and gets its own copy of a broadcast.
    listen.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    listen.bind(("", 9904))
    send = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    send.bind((os.environ["ADDRESS"], 0))
    while True:
        data, (host, port) = listen.recvfrom(8192)
        req = parse(data)
        if req is None or "PORT" not in req or req.get("PRODUCT") not in (os.environ["PRODUCT"], "All"):
            continue
        if req.get("CODE") == "101":
            code = 201
        elif req.get("CODE") == "151" and req.get("NAME") == os.environ["NAME"]:
            code = 251
        else:
            continue
        send.sendto(reply(code), (host, int(req["PORT"])))


def announce(code):
    s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    s.setsockopt(socket.SOL_SOCKET, socket.SO_BROADCAST, 1)
    s.bind((os.environ["ADDRESS"], 0))
    s.sendto(reply(code), (os.environ["ADDRESS"].rsplit(".", 1)[0] + ".255", 9904))


if len(sys.argv) > 1:
    announce(int(sys.argv[1]))
else:
    main()
