#!/usr/bin/env python3
# Stand-in for the NORRORIX-MHU depth gauge: a Modbus RTU slave on a pseudo-terminal instead of a serial line.
# Start by hand: `python3 stubs/mhu-gauge.py [device-id]`; it prints the port path to set in Options > NORRORIX-MHU.
# Registers (as ModbusController reads them): 0-1 = depth, signed 32-bit, high word first, in 0.1 mm;
# writing 1 to register 2 (function 06) zeroes the depth at the current position. The depth moves as a slow sine.
import math, os, select, struct, sys, time, tty


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return struct.pack('<H', crc)


def answer(frame):
    return frame + crc16(frame)


device_id = int(sys.argv[1]) if len(sys.argv) > 1 else 1
master, slave = os.openpty()
tty.setraw(slave)
print(os.ttyname(slave), flush=True)
start = time.time()
offset = 0
buf = b''

while True:
    if not select.select([master], [], [], 0.05)[0]:
        buf = b''  # a silent gap ends any partial frame
        continue
    buf += os.read(master, 256)
    while len(buf) >= 8:
        frame, rest = buf[:8], buf[8:]
        if crc16(frame[:6]) != frame[6:] or frame[0] != device_id:
            buf = buf[1:]
            continue
        buf = rest
        func, reg, value = frame[1], *struct.unpack('>HH', frame[2:6])
        raw = int(round(1000 * math.sin((time.time() - start) * 2 * math.pi / 60)))  # +-100.0 mm, 60 s period
        if func == 3 and reg == 0 and value == 2:
            reply = answer(bytes([device_id, 3, 4]) + struct.pack('>i', raw - offset))
        elif func == 6 and reg == 2 and value == 1:
            offset = raw
            reply = frame
        else:
            reply = answer(bytes([device_id, func | 0x80, 1 if func not in (3, 6) else 2]))
        os.write(master, reply)
