#!/usr/bin/env python3
"""Stands in for the PSKReporter collector: a UDP receiver that shows the reception reports
libpskreporter.so sends (IPFIX datagrams with PSKReporter's receiver and sender templates).

Usage: python3 stubs/PskReporterLib/receiver.py [port]      (default 4739, on 127.0.0.1)
Each datagram prints its header and one line per record, e.g.
  datagram seq=0 domain=... length=172
    receiver {'receiverCallsign': 'K1ABC', 'receiverLocator': 'FN42AA', ...}
    sender   {'senderCallsign': 'DL1XYZ', 'frequency': 14105000, 'sNR': -7, ...}
"""
import socket
import struct
import sys

NAMES = {1: "senderCallsign", 2: "receiverCallsign", 3: "senderLocator", 4: "receiverLocator",
         5: "frequency", 6: "sNR", 8: "decoderSoftware", 9: "antennaInformation", 10: "mode",
         11: "informationSource", 150: "flowStartSeconds"}
templates = {}


def fields_of(data, at, count):
    fields = []
    for _ in range(count):
        element, length = struct.unpack_from(">HH", data, at)
        at += 4
        if element & 0x8000:
            at += 4  # enterprise number
        fields.append((element & 0x7FFF, length))
    return fields, at


def parse(data):
    version, length, export_time, seq, domain = struct.unpack_from(">HHIII", data, 0)
    if version != 10:
        print("not an IPFIX datagram (version %d)" % version)
        return
    print("datagram seq=%d domain=%d length=%d" % (seq, domain, length))
    at = 16
    while at + 4 <= length:
        set_id, set_length = struct.unpack_from(">HH", data, at)
        body, end = at + 4, at + set_length
        if set_id in (2, 3):
            while body + 4 <= end:
                if set_id == 2:
                    tid, count = struct.unpack_from(">HH", data, body)
                    body += 4
                else:
                    tid, count, _scope = struct.unpack_from(">HHH", data, body)
                    body += 6
                if tid == 0:
                    break
                templates[tid], body = fields_of(data, body, count)
        elif set_id in templates:
            fields = templates[set_id]
            while body < end:
                record = {}
                try:
                    for element, size in fields:
                        if size == 0xFFFF:
                            n = data[body]
                            record[NAMES.get(element, element)] = data[body + 1:body + 1 + n].decode("latin-1")
                            body += 1 + n
                        else:
                            raw = data[body:body + size]
                            value = int.from_bytes(raw, "big", signed=(element == 6))
                            record[NAMES.get(element, element)] = value
                            body += size
                except IndexError:
                    break
                if not any(record.values()):
                    break  # padding
                kind = "receiver" if "receiverCallsign" in record else "sender  "
                print("  %s %s" % (kind, record))
        at = end
    sys.stdout.flush()


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 4739
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.bind(("127.0.0.1", port))
    print("PSKReporter stand-in receiver on 127.0.0.1:%d" % port)
    sys.stdout.flush()
    while True:
        data, _ = sock.recvfrom(65535)
        parse(data)


if __name__ == "__main__":
    main()
