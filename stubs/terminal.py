#!/usr/bin/env python3
"""Stand-in for one EVVOLIN card terminal (a device we do not have).

Answers the UDP discovery message on port 30407 and the TCP frames on port 9747 of a
loopback address, keeps what the set commands send and gives it back on the next read,
and prints every frame it gets.  A frame is accepted (reply byte 0 = 49) only when its
last byte is its length (mod 256) and the byte before it is the sum of the earlier bytes
mod 256.

    python3 stubs/terminal.py [--host 127.0.0.2]   (password 123456, group 1)
"""
import argparse, datetime, socket, sys, threading

p = argparse.ArgumentParser()
p.add_argument('--host', default='127.0.0.2')
a = p.parse_args()
PORT = 9747

def log(*x):
    print(*x, flush=True)

# The settings block, index = byte of the reply to command 2.
s = bytearray(128)
s[1] = 1                                   # read mode
s[2] = 1; s[3] = 1; s[4] = 1               # recording, sound, direction GİRİŞ
s[5], s[6] = 250, 0                        # relay time 25.0
s[7] = 3; s[13] = 5; s[14] = 5; s[15] = 10 # message, green, red, same-card interval
s[10] = 1
s[16:22] = b'123456'                      # password
s[22] = 1; s[23], s[24], s[25], s[26] = 44, 1, 144, 1
s[27] = 1                                  # access TERMİNAL
s[28] = 1                                  # password asked
s[29:37] = bytes([1, 2, 3, 4, 5, 6, 7, 8])
s[37:47] = b'01TERMINAL'
s[53] = ord('S')
s[58:74] = bytes([127, 0, 0, 2, 255, 0, 0, 0, 127, 0, 0, 1, 127, 0, 0, 1])
s[74:80] = bytes([0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0xAF])
s[80], s[81] = 16, 39
s[82:102] = bytes([8, 30, 17, 0] * 5)
s[102] = 2; s[103] = 3; s[104] = 50; s[105] = 1; s[106] = 176
s[107], s[108] = 2, 14
state = {'clock': datetime.timedelta(0), 'text': 'EVVOLIN TERMINAL', 'calibration': 0,
         'ip_mode': 'S', 'message': b'', 'price': (0, 0), 'cards': {}}
lock = threading.Lock()

def apply(f):
    """Keeps what a set command sends; returns the reply."""
    c = f[0]
    if len(f) == 10 and c == 5:
        t = datetime.datetime(2000 + f[3], f[2], f[1], f[4], f[5], f[7])
        state['clock'] = t - datetime.datetime.now()
        return b'1'
    if len(f) == 36:
        text = bytes(f[1:33])
        if c == 21: s[37:47] = text[:10]
        elif c == 28: s[16:22] = text[:6]
        elif c == 10: state['message'] = text
        return b'1'
    if len(f) == 511:
        if c == 15 and f[1] == 1:
            bal = s[11] + 256 * s[12] + f[11] * 256 + f[12]
            s[11], s[12] = bal % 256, (bal // 256) % 256
        return b'1'
    if len(f) == 128:
        no = int.from_bytes(bytes(f[1:7]), 'big')
        if c == 40:
            state['cards'][no] = bytes(f[7:23]).decode('latin-1').strip() + ' ' + bytes(f[23:39]).decode('latin-1').strip()
            log('  card stored', no, state['cards'][no], 'group', f[49])
        elif c == 41:
            state['cards'].pop(no, None)
            log('  card deleted', no)
        return b'1'
    if c == 1:
        t = datetime.datetime.now() + state['clock']
        return bytes([49, t.day, t.month, t.year % 100, t.hour, t.minute, (t.weekday() + 1) % 7])
    if c == 2:
        return b'1' + bytes(s[1:])
    if c == 11:
        return b'1' + state['text'].ljust(16)[:16].encode('latin-1')
    if c == 12:
        if f[2] == 0:
            state['calibration'] = f[1]
        return bytes([49, state['calibration']])
    single = {35: 1, 20: 2, 33: 3, 9: 8, 18: 9, 29: 7, 30: 13, 31: 14, 32: 15, 42: 27, 19: 105}
    if c in single:
        s[single[c]] = f[1]
    elif c == 22:
        s[5], s[6] = f[1], f[2]
    elif c == 4 and f[1] == 1:
        s[58:62] = bytes(f[2:6])
    elif c == 4 and f[1] == 2:
        s[53] = f[2]
    elif c == 10:
        s[{1: 102, 2: 103, 3: 104, 4: 106}[f[1]]] = f[2]
    elif c == 14 and f[1] == 1:
        s[4] = f[2]
    elif c == 13:
        state['price'] = (f[2], f[3])
    return b'1'

SIZES = (9, 10, 36, 128, 511)

def serve(conn, peer):
    buf = b''
    with conn:
        while True:
            try:
                d = conn.recv(1024)
            except OSError:
                return
            if not d:
                return
            buf += d
            if buf == b'aaa':
                log('TCP', peer, 'greeting')
                conn.sendall(b'PARITE TERMINAL')
                buf = b''
                continue
            if len(buf) not in SIZES and len(buf) < 511:
                continue
            f = bytearray(buf)
            buf = b''
            ok = f[-1] == len(f) % 256 and f[-2] == sum(f[:-2]) % 256
            with lock:
                reply = apply(f) if ok else b'0'
            log('TCP', peer, 'frame len=%d cmd=%d %s ->' % (len(f), f[0], 'ok' if ok else 'BAD'), list(f[:12]), reply[:1])
            conn.sendall(reply)

def tcp():
    srv = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind((a.host, PORT))
    srv.listen(8)
    while True:
        c, peer = srv.accept()
        threading.Thread(target=serve, args=(c, peer), daemon=True).start()

def udp():
    u = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    u.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    u.bind((a.host, 30407))
    while True:
        d, peer = u.recvfrom(2048)
        if d != b'Discovery: Who is out there?':
            continue
        log('UDP', peer, 'discovery')
        port = bytes([PORT % 256, PORT // 256]).decode('latin-1')
        lines = ['PARITE', port, a.host, 'GRP1 ' + a.host, 'STATIK' if s[53] == ord('S') else 'OTOMATIK']
        # Terminals answer on the discovery port, where the program's bound client listens.
        u.sendto('\r\n'.join(lines).encode('latin-1'), (peer[0], 30407))

threading.Thread(target=udp, daemon=True).start()
log('terminal stand-in on %s (tcp %d, udp 30407)' % (a.host, PORT))
try:
    tcp()
except KeyboardInterrupt:
    sys.exit(0)
