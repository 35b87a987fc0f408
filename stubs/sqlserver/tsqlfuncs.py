# SQL Server stand-in: T-SQL built-in functions (dates, CONVERT, strings) registered into SQLite.
import datetime
import re
import uuid

DT_RE = re.compile(r'^(\d{4})-(\d{2})-(\d{2})(?:[ T](\d{2}):(\d{2})(?::(\d{2})(?:\.(\d+))?)?)?$')
CANON_RE = re.compile(r'^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$')


def parse_dt(v, style=None):
    if v is None:
        return None
    if isinstance(v, datetime.datetime):
        return v
    if isinstance(v, (int, float)):
        s = str(int(v))
        if len(s) == 8:
            return datetime.datetime(int(s[:4]), int(s[4:6]), int(s[6:8]))
        return datetime.datetime(1900, 1, 1) + datetime.timedelta(days=float(v))
    s = str(v).strip()
    m = DT_RE.match(s)
    if m:
        y, mo, d, h, mi, se, fr = m.groups()
        us = int((fr or '0')[:6].ljust(6, '0'))
        return datetime.datetime(int(y), int(mo), int(d), int(h or 0), int(mi or 0), int(se or 0), us)
    if re.match(r'^\d{8}( \d{2}:\d{2}(:\d{2}(\.\d+)?)?)?$', s):
        base = datetime.datetime(int(s[:4]), int(s[4:6]), int(s[6:8]))
        if len(s) > 8:
            t = parse_dt('2000-01-01 ' + s[9:])
            base = base.replace(hour=t.hour, minute=t.minute, second=t.second, microsecond=t.microsecond)
        return base
    m = re.match(r'^(\d{1,2})[./-](\d{1,2})[./-](\d{4})(?: (\d{1,2}):(\d{2})(?::(\d{2}))?)?$', s)
    if m:
        a, b, y, h, mi, se = m.groups()
        if style in (101,):
            a, b = b, a
        return datetime.datetime(int(y), int(b), int(a), int(h or 0), int(mi or 0), int(se or 0))
    raise ValueError('Conversion failed when converting date and/or time from character string.')


def fmt_dt(dt):
    if dt is None:
        return None
    return dt.strftime('%Y-%m-%d %H:%M:%S.') + '%03d' % (dt.microsecond // 1000)


def dtnorm(v):
    if v is None or (isinstance(v, str) and CANON_RE.match(v)):
        return v
    try:
        return fmt_dt(parse_dt(v))
    except Exception:
        return v


def getdate():
    return fmt_dt(datetime.datetime.now())


PARTS = {'year': 'year', 'yy': 'year', 'yyyy': 'year', 'quarter': 'quarter', 'qq': 'quarter', 'q': 'quarter',
         'month': 'month', 'mm': 'month', 'm': 'month', 'dayofyear': 'dayofyear', 'dy': 'dayofyear', 'y': 'dayofyear',
         'day': 'day', 'dd': 'day', 'd': 'day', 'week': 'week', 'wk': 'week', 'ww': 'week',
         'weekday': 'weekday', 'dw': 'weekday', 'w': 'weekday', 'hour': 'hour', 'hh': 'hour',
         'minute': 'minute', 'mi': 'minute', 'n': 'minute', 'second': 'second', 'ss': 'second', 's': 'second',
         'millisecond': 'millisecond', 'ms': 'millisecond'}


def _part(p):
    return PARTS[str(p).lower()]


def _add_months(dt, n):
    mo = dt.month - 1 + n
    y, mo = dt.year + mo // 12, mo % 12 + 1
    import calendar
    d = min(dt.day, calendar.monthrange(y, mo)[1])
    return dt.replace(year=y, month=mo, day=d)


def dateadd(part, n, d):
    if n is None or d is None:
        return None
    dt, p, n = parse_dt(d), _part(part), int(float(n))
    if p == 'year':
        r = _add_months(dt, 12 * n)
    elif p == 'quarter':
        r = _add_months(dt, 3 * n)
    elif p == 'month':
        r = _add_months(dt, n)
    elif p in ('day', 'dayofyear', 'weekday'):
        r = dt + datetime.timedelta(days=n)
    elif p == 'week':
        r = dt + datetime.timedelta(weeks=n)
    elif p == 'hour':
        r = dt + datetime.timedelta(hours=n)
    elif p == 'minute':
        r = dt + datetime.timedelta(minutes=n)
    elif p == 'second':
        r = dt + datetime.timedelta(seconds=n)
    else:
        r = dt + datetime.timedelta(milliseconds=n)
    return fmt_dt(r)


def datediff(part, a, b):
    if a is None or b is None:
        return None
    a, b, p = parse_dt(a), parse_dt(b), _part(part)
    if p == 'year':
        return b.year - a.year
    if p == 'quarter':
        return (b.year - a.year) * 4 + (b.month - 1) // 3 - (a.month - 1) // 3
    if p == 'month':
        return (b.year - a.year) * 12 + b.month - a.month
    days = (b.date() - a.date()).days
    if p in ('day', 'dayofyear', 'weekday'):
        return days
    if p == 'week':
        sa = a.date() - datetime.timedelta(days=a.isoweekday() % 7)
        sb = b.date() - datetime.timedelta(days=b.isoweekday() % 7)
        return (sb - sa).days // 7
    if p == 'hour':
        return days * 24 + b.hour - a.hour
    if p == 'minute':
        return (days * 24 + b.hour - a.hour) * 60 + b.minute - a.minute
    if p == 'second':
        return ((days * 24 + b.hour - a.hour) * 60 + b.minute - a.minute) * 60 + b.second - a.second
    return int((b - a).total_seconds() * 1000)


def datepart(part, d):
    if d is None:
        return None
    dt, p = parse_dt(d), _part(part)
    if p == 'quarter':
        return (dt.month - 1) // 3 + 1
    if p == 'dayofyear':
        return dt.timetuple().tm_yday
    if p == 'weekday':
        return dt.isoweekday() % 7 + 1
    if p == 'week':
        jan1 = datetime.date(dt.year, 1, 1)
        return ((dt.date() - jan1).days + jan1.isoweekday() % 7) // 7 + 1
    if p == 'millisecond':
        return dt.microsecond // 1000
    return getattr(dt, p)


MONTHS = ['January', 'February', 'March', 'April', 'May', 'June', 'July', 'August', 'September', 'October', 'November', 'December']
DAYS = ['Sunday', 'Monday', 'Tuesday', 'Wednesday', 'Thursday', 'Friday', 'Saturday']


def datename(part, d):
    if d is None:
        return None
    dt, p = parse_dt(d), _part(part)
    if p == 'month':
        return MONTHS[dt.month - 1]
    if p == 'weekday':
        return DAYS[dt.isoweekday() % 7]
    return str(datepart(part, d))


def _num_str(v):
    if isinstance(v, float):
        return str(int(v)) if v == int(v) and abs(v) < 1e15 else repr(v)
    return str(v)


def fmt_style(dt, style):
    style = int(style)
    y, mo, d = '%04d' % dt.year, '%02d' % dt.month, '%02d' % dt.day
    hms = dt.strftime('%H:%M:%S')
    return {101: mo + '/' + d + '/' + y, 102: y + '.' + mo + '.' + d, 103: d + '/' + mo + '/' + y,
            104: d + '.' + mo + '.' + y, 105: d + '-' + mo + '-' + y, 108: hms, 112: y + mo + d,
            120: y + '-' + mo + '-' + d + ' ' + hms, 23: y + '-' + mo + '-' + d}.get(style, fmt_dt(dt))


def convert(typ, v, style=None):
    if v is None:
        return None
    t = typ.upper()
    base = re.match(r'[A-Z0-9_]+', t).group(0)
    m = re.search(r'\((\w+)(?:\s*,\s*(\d+))?\)', t)
    if base in ('INT', 'BIGINT', 'SMALLINT', 'TINYINT'):
        if isinstance(v, str):
            v = v.strip()
            if not re.match(r'^[+-]?\d+$', v):
                raise ValueError("Conversion failed when converting the nvarchar value '%s' to data type int." % v)
        return int(float(v)) if not isinstance(v, int) else v
    if base == 'BIT':
        if isinstance(v, str):
            return 1 if v.strip().lower() in ('1', 'true') else 0
        return 1 if v else 0
    if base in ('FLOAT', 'REAL', 'MONEY', 'SMALLMONEY'):
        return float(v)
    if base in ('DECIMAL', 'NUMERIC'):
        scale = int(m.group(2)) if m and m.group(2) else 0
        return round(float(v), scale)
    if base in ('DATETIME', 'SMALLDATETIME', 'DATE', 'DATETIME2'):
        dt = parse_dt(v, style)
        if base == 'DATE':
            dt = datetime.datetime(dt.year, dt.month, dt.day)
        return fmt_dt(dt)
    if base in ('NVARCHAR', 'VARCHAR', 'NCHAR', 'CHAR', 'TEXT', 'NTEXT', 'SYSNAME'):
        if isinstance(v, bytes):
            s = v.decode('utf-16-le' if base.startswith('N') else 'latin-1', 'replace')
        elif isinstance(v, str) and style is not None and CANON_RE.match(v):
            s = fmt_style(parse_dt(v), style)
        else:
            s = _num_str(v)
        if m and m.group(1).isdigit():
            s = s[:int(m.group(1))]
            if base in ('NCHAR', 'CHAR'):
                s = s.ljust(int(m.group(1)))
        return s
    if base == 'UNIQUEIDENTIFIER':
        return str(uuid.UUID(str(v))).upper()
    if base in ('VARBINARY', 'BINARY', 'IMAGE'):
        if isinstance(v, str):
            return v.encode('utf-16-le')
        return v
    return v


def charindex(needle, hay, start=1):
    if needle is None or hay is None:
        return None
    return str(hay).lower().find(str(needle).lower(), max(int(start) - 1, 0)) + 1


def register(db):
    db.create_function('tsql_getdate', 0, getdate)
    db.create_function('tsql_dateadd', 3, dateadd)
    db.create_function('tsql_datediff', 3, datediff)
    db.create_function('tsql_datepart', 2, datepart)
    db.create_function('tsql_datename', 2, datename)
    db.create_function('tsql_convert', 2, convert)
    db.create_function('tsql_convert', 3, convert)
    db.create_function('tsql_dtnorm', 1, dtnorm)
    db.create_function('tsql_len', 1, lambda s: None if s is None else len(str(s).rstrip(' ')))
    db.create_function('tsql_left', 2, lambda s, n: None if s is None else str(s)[:max(int(n), 0)])
    db.create_function('tsql_right', 2, lambda s, n: None if s is None else (str(s)[-int(n):] if int(n) > 0 else ''))
    db.create_function('tsql_charindex', 2, charindex)
    db.create_function('tsql_charindex', 3, charindex)
    db.create_function('tsql_newid', 0, lambda: str(uuid.uuid4()).upper())
    db.create_function('tsql_floor', 1, lambda x: None if x is None else __import__('math').floor(x))
    db.create_function('tsql_ceiling', 1, lambda x: None if x is None else __import__('math').ceil(x))
    db.create_function('tsql_power', 2, lambda x, y: None if x is None or y is None else x ** y)
    db.create_function('tsql_replicate', 2, lambda s, n: None if s is None else str(s) * int(n))
    db.create_function('tsql_space', 1, lambda n: ' ' * int(n))
    db.create_function('tsql_quotename', 1, lambda s: None if s is None else '[' + str(s).replace(']', ']]') + ']')
    db.create_function('tsql_isnumeric', 1, lambda s: 1 if s is not None and re.match(r'^\s*[+-]?(\d+\.?\d*|\.\d+)\s*$', str(s)) else 0)
    db.create_collation('TSQL', lambda a, b: (lambda x, y: (x > y) - (x < y))(a.rstrip(' ').lower(), b.rstrip(' ').lower()))
