# SQL Server stand-in: TDS 7.4 packet framing, request parsing and token writers.
import datetime
import decimal
import struct
import uuid

# packet types
SQLBATCH, PRELOGIN_RESP, RPC, ATTENTION, LOGIN7, TRANSMGR, PRELOGIN = 1, 4, 3, 6, 16, 14, 18

COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General_CI_AS
EPOCH = datetime.datetime(1900, 1, 1)

DONE_MORE, DONE_ERROR, DONE_COUNT, DONE_ATTN = 0x1, 0x2, 0x10, 0x20


class Connection:
    """Reads whole TDS messages from a socket and writes responses in packets."""

    def __init__(self, sock):
        self.sock = sock
        self.packet_size = 4096
        self.buf = b''

    def _recv_exact(self, n):
        while len(self.buf) < n:
            chunk = self.sock.recv(65536)
            if not chunk:
                raise EOFError()
            self.buf += chunk
        data, self.buf = self.buf[:n], self.buf[n:]
        return data

    def read_message(self):
        """Returns (type, status, payload) of one whole message."""
        payload = b''
        while True:
            hdr = self._recv_exact(8)
            ptype, status, length = hdr[0], hdr[1], struct.unpack('>H', hdr[2:4])[0]
            payload += self._recv_exact(length - 8)
            if status & 0x01:
                return ptype, status, payload

    def send_message(self, ptype, data):
        size = self.packet_size - 8
        chunks = [data[i:i + size] for i in range(0, len(data), size)] or [b'']
        out = []
        for i, chunk in enumerate(chunks):
            last = i == len(chunks) - 1
            out.append(struct.pack('>BBHHBB', ptype, 1 if last else 0, len(chunk) + 8, 0, (i + 1) % 256, 0) + chunk)
        self.sock.sendall(b''.join(out))


# ---------------------------------------------------------------- helpers

def b_varchar(s):
    e = s.encode('utf-16-le')
    return bytes([len(s)]) + e


def us_varchar(s):
    e = s.encode('utf-16-le')
    return struct.pack('<H', len(e) // 2) + e


def parse_prelogin(data):
    return data  # content is ignored; we always answer the same


def prelogin_response():
    opts = [(0, bytes([16, 0, 0x07, 0xD0, 0, 0])),  # version 16.0.2000
            (1, bytes([2])),                        # ENCRYPT_NOT_SUP
            (2, bytes([0])),
            (3, b''),
            (4, bytes([0]))]
    header_len = len(opts) * 5 + 1
    hdr, body = b'', b''
    for tok, val in opts:
        hdr += struct.pack('>BHH', tok, header_len + len(body), len(val))
        body += val
    return hdr + b'\xff' + body


def parse_login7(data):
    packet_size = struct.unpack('<I', data[8:12])[0]

    def field(off):
        ib, cch = struct.unpack('<HH', data[off:off + 4])
        return data[ib:ib + cch * 2].decode('utf-16-le')
    return {'packet_size': packet_size, 'host': field(36), 'user': field(40),
            'app': field(48), 'server': field(52), 'database': field(68)}


# ---------------------------------------------------------------- tokens

def tok_envchange(kind, new, old):
    if isinstance(new, str):
        body = bytes([kind]) + b_varchar(new) + b_varchar(old)
    else:
        body = bytes([kind, len(new)]) + new + bytes([len(old)]) + old
    return b'\xe3' + struct.pack('<H', len(body)) + body


def tok_loginack():
    body = bytes([1]) + bytes([0x74, 0x00, 0x00, 0x04]) + b_varchar('Microsoft SQL Server') + bytes([16, 0, 0x07, 0xD0])
    return b'\xad' + struct.pack('<H', len(body)) + body


def tok_info(number, msg, cls=0, token=0xAB):
    body = struct.pack('<iBB', number, 1, cls) + us_varchar(msg) + b_varchar('STANDIN') + b_varchar('') + struct.pack('<i', 1)
    return bytes([token]) + struct.pack('<H', len(body)) + body


def tok_error(number, msg, cls=16):
    return tok_info(number, msg, cls, 0xAA)


def tok_done(status=0, curcmd=0, count=0, token=0xFD):
    return bytes([token]) + struct.pack('<HHQ', status, curcmd, count)


def tok_returnstatus(v):
    return b'\x79' + struct.pack('<i', v)


# column kinds: int1 int2 int4 int8 bit float decimal money datetime nvarchar nvarcharmax varbinary guid
def tok_colmetadata(cols):
    """cols: list of (name, kind, scale)."""
    out = [b'\x81', struct.pack('<H', len(cols))]
    for name, kind, scale in cols:
        out.append(struct.pack('<IH', 0, 0x0001 | 0x0008))
        if kind in ('int1', 'int2', 'int4', 'int8'):
            out.append(bytes([0x26, {'int1': 1, 'int2': 2, 'int4': 4, 'int8': 8}[kind]]))
        elif kind == 'bit':
            out.append(bytes([0x68, 1]))
        elif kind == 'float':
            out.append(bytes([0x6D, 8]))
        elif kind == 'decimal':
            out.append(bytes([0x6A, 17, 38, scale]))
        elif kind == 'money':
            out.append(bytes([0x6E, 8]))
        elif kind == 'datetime':
            out.append(bytes([0x6F, 8]))
        elif kind == 'guid':
            out.append(bytes([0x24, 16]))
        elif kind == 'nvarchar':
            out.append(b'\xe7' + struct.pack('<H', 8000) + COLLATION)
        elif kind == 'nvarcharmax':
            out.append(b'\xe7' + struct.pack('<H', 0xFFFF) + COLLATION)
        elif kind == 'varbinary':
            out.append(b'\xa5' + struct.pack('<H', 0xFFFF))
        else:
            raise ValueError(kind)
        out.append(b_varchar(name))
    return b''.join(out)


def _plp(data):
    if data is None:
        return b'\xff' * 8
    if not data:
        return struct.pack('<Q', 0) + struct.pack('<I', 0)
    return struct.pack('<Q', len(data)) + struct.pack('<I', len(data)) + data + struct.pack('<I', 0)


def encode_datetime(v):
    delta = v - EPOCH
    days = delta.days
    secs = delta.seconds + delta.microseconds / 1e6
    ticks = int(round(secs * 300))
    if ticks >= 25920000:
        days, ticks = days + 1, 0
    return struct.pack('<iI', days, ticks)


def encode_decimal(v, scale):
    d = decimal.Decimal(str(v)) if not isinstance(v, decimal.Decimal) else v
    n = int((d * (decimal.Decimal(10) ** scale)).to_integral_value(rounding=decimal.ROUND_HALF_UP))
    sign = 1 if n >= 0 else 0
    return bytes([17, sign]) + abs(n).to_bytes(16, 'little')


def tok_row(cols, row):
    out = [b'\xd1']
    for (name, kind, scale), v in zip(cols, row):
        if kind in ('nvarcharmax',):
            out.append(_plp(None if v is None else str(v).encode('utf-16-le')))
            continue
        if kind == 'varbinary':
            out.append(_plp(None if v is None else bytes(v)))
            continue
        if v is None:
            out.append(b'\xff\xff' if kind == 'nvarchar' else b'\x00')
            continue
        if kind == 'int1':
            out.append(bytes([1, int(v) & 0xFF]))
        elif kind == 'int2':
            out.append(b'\x02' + struct.pack('<h', int(v)))
        elif kind == 'int4':
            out.append(b'\x04' + struct.pack('<i', int(v)))
        elif kind == 'int8':
            out.append(b'\x08' + struct.pack('<q', int(v)))
        elif kind == 'bit':
            out.append(bytes([1, 1 if v else 0]))
        elif kind == 'float':
            out.append(b'\x08' + struct.pack('<d', float(v)))
        elif kind == 'decimal':
            out.append(encode_decimal(v, scale))
        elif kind == 'money':
            n = int(round(float(v) * 10000))
            out.append(b'\x08' + struct.pack('<iI', n >> 32, n & 0xFFFFFFFF))
        elif kind == 'datetime':
            out.append(b'\x08' + encode_datetime(v))
        elif kind == 'guid':
            out.append(b'\x10' + uuid.UUID(str(v)).bytes_le)
        elif kind == 'nvarchar':
            e = str(v).encode('utf-16-le')
            out.append(struct.pack('<H', len(e)) + e)
    return b''.join(out)


# ---------------------------------------------------------------- requests

def skip_all_headers(data):
    total = struct.unpack('<I', data[0:4])[0]
    return data[total:]


class Reader:
    def __init__(self, data, pos=0):
        self.d, self.p = data, pos

    def take(self, n):
        v = self.d[self.p:self.p + n]
        self.p += n
        return v

    def u8(self):
        return self.take(1)[0]

    def u16(self):
        return struct.unpack('<H', self.take(2))[0]

    def u32(self):
        return struct.unpack('<I', self.take(4))[0]

    def bvarchar(self):
        n = self.u8()
        return self.take(n * 2).decode('utf-16-le')

    def eof(self):
        return self.p >= len(self.d)


def _read_plp(r):
    total = struct.unpack('<Q', r.take(8))[0]
    if total == 0xFFFFFFFFFFFFFFFF:
        return None
    parts = []
    while True:
        n = r.u32()
        if n == 0:
            break
        parts.append(r.take(n))
    return b''.join(parts)


def read_typed_value(r):
    """Reads TYPE_INFO + value of an RPC parameter. Returns (python value, sql type name)."""
    t = r.u8()
    fixed = {0x30: (1, 'tinyint'), 0x34: (2, 'smallint'), 0x38: (4, 'int'), 0x7F: (8, 'bigint'),
             0x32: (1, 'bit'), 0x3E: (8, 'float'), 0x3B: (4, 'real'), 0x3D: (8, 'datetime')}
    if t in fixed:
        n, name = fixed[t]
        return _decode_fixed(t, r.take(n)), name
    if t == 0x1F:
        return None, 'null'
    if t in (0x26, 0x68, 0x6D, 0x6E, 0x6F, 0x24):  # INTN BITN FLTN MONEYN DATETIMN GUIDN
        r.u8()
        n = r.u8()
        if n == 0:
            return None, {0x26: 'int', 0x68: 'bit', 0x6D: 'float', 0x6E: 'money', 0x6F: 'datetime', 0x24: 'uniqueidentifier'}[t]
        raw = r.take(n)
        if t == 0x26:
            return int.from_bytes(raw, 'little', signed=n > 1), {1: 'tinyint', 2: 'smallint', 4: 'int', 8: 'bigint'}[n]
        if t == 0x68:
            return 1 if raw[0] else 0, 'bit'
        if t == 0x6D:
            return struct.unpack('<d' if n == 8 else '<f', raw)[0], 'float'
        if t == 0x6E:
            if n == 8:
                hi, lo = struct.unpack('<iI', raw)
                return ((hi << 32) | lo) / 10000.0, 'money'
            return struct.unpack('<i', raw)[0] / 10000.0, 'money'
        if t == 0x6F:
            return _decode_fixed(0x3D if n == 8 else 0x3A, raw), 'datetime'
        if t == 0x24:
            return str(uuid.UUID(bytes_le=raw)).upper(), 'uniqueidentifier'
    if t in (0x6A, 0x6C):  # DECIMALN NUMERICN
        r.u8()
        r.u8()
        scale = r.u8()
        n = r.u8()
        if n == 0:
            return None, 'decimal'
        raw = r.take(n)
        v = decimal.Decimal(int.from_bytes(raw[1:], 'little')).scaleb(-scale)
        return float(v if raw[0] else -v), 'decimal'
    if t == 0x28:  # DATEN
        n = r.u8()
        if n == 0:
            return None, 'date'
        days = int.from_bytes(r.take(3), 'little')
        return datetime.datetime(1, 1, 1) + datetime.timedelta(days=days), 'date'
    if t in (0x29, 0x2A, 0x2B):  # TIMEN DATETIME2N DATETIMEOFFSETN
        scale = r.u8()
        n = r.u8()
        if n == 0:
            return None, 'datetime2'
        raw = r.take(n)
        tl = {0: 3, 1: 3, 2: 3, 3: 4, 4: 4, 5: 5, 6: 5, 7: 5}[scale]
        ticks = int.from_bytes(raw[:tl], 'little')
        tm = datetime.timedelta(microseconds=ticks * (10 ** (6 - scale)) if scale <= 6 else ticks // 10)
        if t == 0x29:
            return str((datetime.datetime(1900, 1, 1) + tm).time()), 'time'
        days = int.from_bytes(raw[tl:tl + 3], 'little')
        return datetime.datetime(1, 1, 1) + datetime.timedelta(days=days) + tm, 'datetime2'
    if t in (0xE7, 0xEF, 0xA7, 0xAF):  # NVARCHAR NCHAR VARCHAR CHAR
        maxlen = r.u16()
        r.take(5)
        enc = 'utf-16-le' if t in (0xE7, 0xEF) else 'cp1254'
        if maxlen == 0xFFFF:
            raw = _read_plp(r)
        else:
            n = r.u16()
            raw = None if n == 0xFFFF else r.take(n)
        return (None if raw is None else raw.decode(enc)), 'nvarchar'
    if t in (0xA5, 0xAD):  # VARBINARY BINARY
        maxlen = r.u16()
        if maxlen == 0xFFFF:
            raw = _read_plp(r)
        else:
            n = r.u16()
            raw = None if n == 0xFFFF else r.take(n)
        return raw, 'varbinary'
    if t in (0x63, 0x23, 0x22):  # NTEXT TEXT IMAGE: in RPC, no table name or text pointer, just LONGLEN + data
        r.u32()
        if t != 0x22:
            r.take(5)
        n = r.u32()
        if n == 0xFFFFFFFF:
            return None, 'varbinary' if t == 0x22 else 'nvarchar'
        raw = r.take(n)
        if t == 0x22:
            return raw, 'varbinary'
        return raw.decode('utf-16-le' if t == 0x63 else 'cp1254'), 'nvarchar'
    raise ValueError('unsupported parameter type 0x%02x' % t)


def _decode_fixed(t, raw):
    if t == 0x30:
        return raw[0]
    if t == 0x34:
        return struct.unpack('<h', raw)[0]
    if t == 0x38:
        return struct.unpack('<i', raw)[0]
    if t == 0x7F:
        return struct.unpack('<q', raw)[0]
    if t == 0x32:
        return 1 if raw[0] else 0
    if t == 0x3E:
        return struct.unpack('<d', raw)[0]
    if t == 0x3B:
        return struct.unpack('<f', raw)[0]
    if t == 0x3D:
        days, ticks = struct.unpack('<iI', raw)
        return EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))
    if t == 0x3A:
        days, mins = struct.unpack('<HH', raw)
        return EPOCH + datetime.timedelta(days=days, minutes=mins)


def parse_rpc(data):
    """Returns a list of (procname, [(name, value, type, is_output)])."""
    r = Reader(skip_all_headers(data))
    calls = []
    while not r.eof():
        n = r.u16()
        if n == 0xFFFF:
            pid = r.u16()
            name = {10: 'sp_executesql', 12: 'sp_prepexec', 13: 'sp_execute'}.get(pid, 'proc%d' % pid)
        else:
            name = r.take(n * 2).decode('utf-16-le')
        r.u16()
        params = []
        while not r.eof():
            if r.d[r.p] in (0x80, 0xFF, 0xFE):
                r.p += 1
                break
            pname = r.bvarchar()
            status = r.u8()
            val, typ = read_typed_value(r)
            params.append((pname, val, typ, bool(status & 1)))
        calls.append((name, params))
    return calls


def parse_transmgr(data):
    r = Reader(skip_all_headers(data))
    return r.u16()
