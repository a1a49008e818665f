# Stand-in for the ADH815 board (a device, not rebuilt): address 1, motors 1..10 fitted, on a pseudo-terminal.
import os, pty, sys, tty

def crc(data):
    c = 0xFFFF
    for b in data:
        c ^= b
        for _ in range(8):
            c = c >> 1 ^ 0xA001 if c & 1 else c >> 1
    return bytes([c & 255, c >> 8])

link = sys.argv[1] if sys.argv[1:] else 'COM1'
master, slave = pty.openpty()
tty.setraw(slave)
if os.path.lexists(link):
    os.remove(link)
os.symlink(os.ttyname(slave), link)
status, motor, sensor, temp = 0, 0, 0, b'\0\0'  # BoardStatus, last run's MotorStatus, TempSensorStatus, temperature
while True:
    frame = os.read(master, 64)
    command, value, reply = frame[1], frame[2:-2], b''
    if frame[0] != 1 or crc(frame[:-2]) != frame[-2:]:
        reply = None
    elif command == 1:
        reply = b'ADH815V1'
    elif command == 2:
        reply = bytes(0 if i <= 10 else 2 for i in range(1, 33))
    elif command == 3:
        if status:
            status = 2
        reply = bytes([status, motor, sensor]) + temp
    elif command == 4:
        sensor, temp = 1, value[1:]
    elif command == 6:
        status = 0
    else:  # RUN, RUN2
        result = 1 if min(value) < 1 or max(value) > 32 else [0, 2, 3][status]
        if not result:
            status, motor = 1, 2 if max(value) > 10 else 0
        reply = bytes([result])
    if reply is not None:
        reply = frame[:2] + reply
        reply += crc(reply)
        os.write(master, reply)
    print(frame.hex(' '), '->', reply.hex(' ') if reply else 'no reply', file=sys.stderr)
