#!/usr/bin/env python3
"""Stands in for an NMEA GPS receiver on a serial port: writes GGA and RMC sentences for a
given position, once a second, into one end of a pseudo-terminal pair; the program reads the
other end as its GPS port ([GPS] ComPort).

Usage:
  socat -d -d pty,raw,echo=0 pty,raw,echo=0      # prints the two ends, e.g. /dev/pts/3 and /dev/pts/4
  python3 stubs/GpsStandIn/gps_standin.py /dev/pts/3 48.1466 11.6076 [--count N] [--bad]
  # settings: [GPS] GPSEnabled=ON, ComPort=/dev/pts/4, BaudRate=4800
Latitude and longitude are decimal degrees (south and west negative). --count stops after N
seconds (default: run until stopped); --bad writes sentences with a wrong checksum, which the
program must ignore.
"""
import datetime
import sys
import time


def nmea(body, bad=False):
    checksum = 0
    for ch in body:
        checksum ^= ord(ch)
    if bad:
        checksum ^= 0xFF
    return "$%s*%02X\r\n" % (body, checksum)


def coordinate(value, degree_digits, positive, negative):
    hemisphere = positive if value >= 0 else negative
    value = abs(value)
    degrees = int(value)
    minutes = (value - degrees) * 60
    return "%0*d%07.4f" % (degree_digits, degrees, minutes), hemisphere


def sentences(lat, lon, bad):
    now = datetime.datetime.now(datetime.timezone.utc)
    hms = now.strftime("%H%M%S.00")
    la, ns = coordinate(lat, 2, "N", "S")
    lo, ew = coordinate(lon, 3, "E", "W")
    gga = nmea("GPGGA,%s,%s,%s,%s,%s,1,08,0.9,520.0,M,46.9,M,," % (hms, la, ns, lo, ew), bad)
    rmc = nmea("GPRMC,%s,A,%s,%s,%s,%s,0.0,0.0,%s,,,A" % (hms, la, ns, lo, ew, now.strftime("%d%m%y")), bad)
    return gga + rmc


def main():
    argv = sys.argv[1:]
    count = None
    if "--count" in argv:
        at = argv.index("--count")
        count = int(argv[at + 1])
        del argv[at:at + 2]
    bad = "--bad" in argv
    args = [a for a in argv if a != "--bad"]
    if len(args) < 3:
        print(__doc__)
        return 2
    device, lat, lon = args[0], float(args[1]), float(args[2])
    with open(device, "w", buffering=1) as port:
        sent = 0
        while count is None or sent < count:
            port.write(sentences(lat, lon, bad))
            port.flush()
            sent += 1
            time.sleep(1)
    return 0


if __name__ == "__main__":
    sys.exit(main())
