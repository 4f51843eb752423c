#!/usr/bin/env python3
"""SQL Server stand-in for CommonComponents' tests and example: a small TDS 7.4 server.

It is not SQL Server. It speaks enough TDS for System.Data.SqlClient (PRELOGIN without
encryption, LOGIN7, SQL batches, RPC sp_executesql) and hands every statement to SQLite,
after rewriting the few T-SQL forms this project's SQL uses that SQLite lacks.

    python3 tds_server.py PORT DATABASE_FILE
"""
import re
import socketserver
import sqlite3
import struct
import sys

COLLATION = struct.pack('<IB', 0x00D00804, 0)  # Chinese_PRC_CI_AS: varchar arrives in code page 936
CODEPAGE = 'gbk'


def b_varchar(s):
    return bytes([len(s)]) + s.encode('utf-16-le')


def us_varchar(s):
    return struct.pack('<H', len(s)) + s.encode('utf-16-le')


def done(status=0, count=None, command=0):
    if count is not None:
        status |= 0x10
    return b'\xfd' + struct.pack('<HHQ', status, command, count or 0)


def env_change(kind, new, old=''):
    body = bytes([kind]) + b_varchar(new) + b_varchar(old)
    return b'\xe3' + struct.pack('<H', len(body)) + body


def error(message, number=50000):
    body = struct.pack('<iBB', number, 1, 16) + us_varchar(message) + b_varchar('stand-in') + b_varchar('') + struct.pack('<i', 1)
    return b'\xaa' + struct.pack('<H', len(body)) + body


def rewrite(sql):
    """T-SQL forms of this project that SQLite does not take."""
    sql = re.sub(r"if\s+exists\s*\(\s*select\s+\*\s+from\s+tempdb\.\.sysobjects\s+where\s+\[name\]\s*=\s*'[^']*'\s*\)\s*drop\s+table\s+",
                 'drop table if exists ', sql, flags=re.I)
    m = re.match(r'\s*select\s+top\s+(\d+)\s+(.*?)\s+into\s+(\S+)\s+from\s+(.*)$', sql, flags=re.I | re.S)
    if m:
        sql = 'create table %s as select %s from %s limit %s' % (m.group(3), m.group(2), m.group(4), m.group(1))
    sql = re.sub(r'\binsert\s+(?!into\b)', 'insert into ', sql, flags=re.I)
    sql = re.sub(r'\bisnull\s*\(', 'ifnull(', sql, flags=re.I)
    return re.sub(r"(?<![\w\"'])(##\w+)", r'"\1"', sql)


def column_type(values):
    """TYPE_INFO for a result column, chosen from its values."""
    present = [v for v in values if v is not None]
    if present and all(isinstance(v, int) for v in present):
        return (b'\x26\x04', 4) if all(-2**31 <= v < 2**31 for v in present) else (b'\x26\x08', 8)
    if present and all(isinstance(v, (int, float)) for v in present):
        return b'\x6d\x08', 'f'
    if present and all(isinstance(v, bytes) for v in present):
        return b'\xa5\x40\x1f', 'b'
    return b'\xe7\x40\x1f' + COLLATION, 's'


def encode_value(kind, v):
    if v is None:
        return b'\xff\xff' if kind in ('s', 'b') else b'\x00'
    if kind == 4 or kind == 8:
        return bytes([kind]) + struct.pack('<i' if kind == 4 else '<q', v)
    if kind == 'f':
        return b'\x08' + struct.pack('<d', float(v))
    data = v if kind == 'b' else str(v).encode('utf-16-le')
    return struct.pack('<H', len(data)) + data


def result_set(cursor):
    rows = cursor.fetchall()
    names = [d[0] for d in cursor.description]
    types = [column_type([r[i] for r in rows]) for i in range(len(names))]
    out = b'\x81' + struct.pack('<H', len(names))
    for name, (info, _) in zip(names, types):
        out += struct.pack('<IH', 0, 1) + info + b_varchar(name)
    for r in rows:
        out += b'\xd1' + b''.join(encode_value(kind, v) for (_, kind), v in zip(types, r))
    return out + done(0, len(rows), 0xC1)


class Reader:
    def __init__(self, data, pos=0):
        self.data, self.pos = data, pos

    def take(self, n):
        self.pos += n
        return self.data[self.pos - n:self.pos]

    def unpack(self, fmt):
        return struct.unpack(fmt, self.take(struct.calcsize(fmt)))[0]

    def plp(self):
        if self.unpack('<Q') == 0xFFFFFFFFFFFFFFFF:
            return None
        data = b''
        while True:
            n = self.unpack('<I')
            if n == 0:
                return data
            data += self.take(n)

    def value(self):
        """One RPC parameter: TYPE_INFO then its value."""
        t = self.unpack('B')
        if t in (0x26, 0x68, 0x6d):  # INTN, BITN, FLTN
            self.take(1)
            n = self.unpack('B')
            if n == 0:
                return None
            raw = self.take(n)
            if t == 0x6d:
                return struct.unpack('<d' if n == 8 else '<f', raw)[0]
            return int.from_bytes(raw, 'little', signed=True)
        if t in (0xe7, 0xef, 0xa7, 0xaf, 0xa5, 0xad):  # N/VARCHAR, N/CHAR, VARBINARY, BINARY
            maxlen = self.unpack('<H')
            if t != 0xa5 and t != 0xad:
                self.take(5)
            if maxlen == 0xFFFF:
                raw = self.plp()
            else:
                n = self.unpack('<H')
                raw = None if n == 0xFFFF else self.take(n)
            if raw is None or t in (0xa5, 0xad):
                return raw
            return raw.decode('utf-16-le' if t in (0xe7, 0xef) else CODEPAGE)
        raise ValueError('parameter type 0x%02x not supported by the stand-in' % t)


class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        kind, data = None, b''
        while True:
            head = self.recv_exact(8)
            if head is None:
                return None, None
            kind, status, length = struct.unpack('>BBH', head[:4])
            data += self.recv_exact(length - 8)
            if status & 0x01:
                return kind, data

    def recv_exact(self, n):
        buf = b''
        while len(buf) < n:
            chunk = self.request.recv(n - len(buf))
            if not chunk:
                return None
            buf += chunk
        return buf

    def send(self, kind, data):
        size = self.packet_size - 8
        parts = [data[i:i + size] for i in range(0, len(data), size)] or [b'']
        for i, part in enumerate(parts):
            last = i == len(parts) - 1
            self.request.sendall(struct.pack('>BBHHBB', kind, 1 if last else 0, len(part) + 8, 0, (i + 1) % 256, 0) + part)

    def handle(self):
        self.packet_size = 4096
        self.db = sqlite3.connect(self.server.database, isolation_level=None, timeout=30)
        while True:
            kind, data = self.read_message()
            if kind is None:
                break
            if kind == 0x12:
                self.prelogin()
            elif kind == 0x10:
                self.login(data)
            elif kind == 0x01:
                self.send(4, self.execute(self.batch_text(data), {}))
            elif kind == 0x03:
                self.send(4, self.rpc(data))
            elif kind == 0x06:
                self.send(4, done(0x20))
            else:
                self.send(4, error('message type %d not supported by the stand-in' % kind) + done(0x02))
        self.db.close()

    def prelogin(self):
        options = [(0, bytes([15, 0, 0x07, 0xd0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
        offset, head, body = 5 * len(options) + 1, b'', b''
        for token, value in options:
            head += struct.pack('>BHH', token, offset + len(body), len(value))
            body += value
        self.send(4, head + b'\xff' + body)

    def login(self, data):
        self.packet_size = struct.unpack('<I', data[8:12])[0]
        ib, cch = struct.unpack('<HH', data[68:72])
        database = data[ib:ib + cch * 2].decode('utf-16-le') or 'master'
        ack = b'\x01' + bytes([0x74, 0, 0, 4]) + b_varchar('stand-in') + bytes([15, 0, 0, 0])
        collation = b'\xe3' + struct.pack('<H', 8) + b'\x07\x05' + COLLATION + b'\x00'
        self.send(4, env_change(1, database, 'master') + collation + env_change(4, str(self.packet_size), '4096')
                  + b'\xad' + struct.pack('<H', len(ack)) + ack + done())

    def batch_text(self, data):
        headers = struct.unpack('<I', data[:4])[0]
        return data[headers:].decode('utf-16-le')

    def rpc(self, data):
        r = Reader(data, struct.unpack('<I', data[:4])[0])
        if r.unpack('<H') != 0xFFFF or r.unpack('<H') != 10:
            return error('only sp_executesql is supported by the stand-in') + done(0x02)
        r.take(2)
        params = []
        while r.pos < len(r.data):
            name = r.take(r.unpack('B') * 2).decode('utf-16-le')
            r.take(1)
            params.append((name.lstrip('@'), r.value()))
        # the statement, the declarations, then the values by name
        return self.execute(params[0][1], dict(params[2:]))

    def execute(self, sql, params):
        sql = rewrite(sql)
        try:
            cursor = self.db.cursor()
            try:
                cursor.execute(sql, params)
            except sqlite3.ProgrammingError as e:
                if 'one statement' not in str(e):
                    raise
                cursor.executescript(sql)
            if cursor.description:
                return result_set(cursor)
            return done(0, max(cursor.rowcount, 0))
        except sqlite3.Error as e:
            return error(str(e)) + done(0x02)


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


if __name__ == '__main__':
    server = Server(('127.0.0.1', int(sys.argv[1])), Handler)
    server.database = sys.argv[2]
    server.serve_forever()
