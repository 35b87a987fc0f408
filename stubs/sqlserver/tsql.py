# SQL Server stand-in: T-SQL tokenizer, statement parser, rewrite to SQLite and procedural interpreter.
import os
import re
import sqlite3
import threading
import zlib

import tsqlfuncs as F

# ------------------------------------------------------------------ errors


class TSqlError(Exception):
    def __init__(self, number, msg, severity=16):
        Exception.__init__(self, msg)
        self.number, self.msg, self.severity = number, msg, severity


class ReturnSignal(Exception):
    def __init__(self, value):
        self.value = value


class BreakSignal(Exception):
    pass


class ContinueSignal(Exception):
    pass


# ------------------------------------------------------------------ tokens

class Tok:
    __slots__ = ('kind', 'val', 'up', 'is_text', 'var')

    def __init__(self, kind, val):
        self.kind, self.val = kind, val
        self.up = val.upper() if kind == 'id' else None
        self.is_text = False
        self.var = None

    def __repr__(self):
        return '%s:%r' % (self.kind, self.val)

    def render(self):
        k = self.kind
        if k == 'qid':
            return '"' + self.val.replace('"', '""') + '"'
        if k == 'str':
            return "'" + self.val.replace("'", "''") + "'"
        if k == 'qname':
            return '.'.join('"' + p.replace('"', '""') + '"' for p in self.val)
        return self.val


class ColRef(Tok):
    """A column reference (a.b) after translation: it names its result column."""
    __slots__ = ()


def unnamed_item(item):
    """True for a select-list item that SQL Server returns without a column name (an expression, no alias)."""
    if not item:
        return False
    last = item[-1]
    if isinstance(last, Group):
        return True
    if last.kind == 'op' and last.val == '*':
        return False
    if isinstance(last, ColRef) or last.kind == 'qid' or (last.kind == 'id' and last.up not in KEYWORDS):
        return len(item) > 1 and not isinstance(item[-2], Group) and item[-2].kind == 'op'
    return True


class Group(list):
    """A parenthesised run of items."""
    kind, val, up, is_text, var = 'group', None, None, False, None


TOKEN_RE = re.compile(r"""
 (?P<ws>\s+|--[^\n]*|/\*.*?\*/)
|(?P<str>[Nn]?'(?:[^']|'')*')
|(?P<qid>\[(?:[^\]]|\]\])*\]|"(?:[^"]|"")*")
|(?P<hex>0[xX][0-9a-fA-F]*)
|(?P<num>\d+\.\d*(?:[eE][+-]?\d+)?|\.\d+(?:[eE][+-]?\d+)?|\d+(?:[eE][+-]?\d+)?)
|(?P<var>@@?[\w$#@]+)
|(?P<tmp>\#\#?[\w$#@]+)
|(?P<id>[^\W\d][\w$#@]*)
|(?P<op><>|<=|>=|!=|!<|!>|\+=|-=|\*=|/=|\|\||[-+*/%=<>&|^~!])
|(?P<punct>[(),;.:])
""", re.X | re.S)


def tokenize(text):
    out, pos = [], 0
    while pos < len(text):
        m = TOKEN_RE.match(text, pos)
        if not m:
            raise TSqlError(102, "Incorrect syntax near '%s'." % text[pos:pos + 10])
        pos = m.end()
        k = m.lastgroup
        v = m.group(k)
        if k == 'ws':
            continue
        if k == 'str':
            v = v[v.index("'") + 1:-1].replace("''", "'")
        elif k == 'qid':
            v = v[1:-1].replace(']]', ']') if v[0] == '[' else v[1:-1].replace('""', '"')
        elif k == 'tmp':
            k = 'qid'
        elif k == 'hex':
            k, v = 'raw', "X'" + (v[2:] if len(v[2:]) % 2 == 0 else '0' + v[2:]) + "'"
        out.append(Tok(k, v))
    return out


def is_id(t, *names):
    return t is not None and t.kind == 'id' and (not names or t.up in names)


def is_p(t, v):
    return t is not None and t.kind in ('punct', 'op') and t.val == v


def render(items):
    out = []
    for it in items:
        if isinstance(it, Group):
            out.append('(' + render(it) + ')')
        else:
            out.append(it.render())
    return ' '.join(out)


def build_tree(toks):
    root = Group()
    stack = [root]
    for t in toks:
        if is_p(t, '('):
            g = Group()
            stack[-1].append(g)
            stack.append(g)
        elif is_p(t, ')'):
            if len(stack) == 1:
                raise TSqlError(102, "Incorrect syntax near ')'.")
            stack.pop()
        else:
            stack[-1].append(t)
    if len(stack) != 1:
        raise TSqlError(102, "Incorrect syntax near '('.")
    return root


def split_commas(items):
    parts, cur = [], []
    for it in items:
        if not isinstance(it, Group) and is_p(it, ','):
            parts.append(cur)
            cur = []
        else:
            cur.append(it)
    parts.append(cur)
    return parts


def call_items(name, args, text=False):
    """A call of the SQLite function name on the translated args, joined by commas."""
    t = Tok('raw', name)
    t.is_text = text
    g = Group()
    for j, a in enumerate(args):
        if j:
            g.append(Tok('punct', ','))
        g.extend(a)
    return [t, g]


def flatten(items):
    out = []
    for it in items:
        if isinstance(it, Group):
            out.append(Tok('punct', '('))
            out.extend(flatten(it))
            out.append(Tok('punct', ')'))
        else:
            out.append(it)
    return out


# ------------------------------------------------------------------ statement parser

BOUND = {'SELECT', 'INSERT', 'UPDATE', 'DELETE', 'CREATE', 'ALTER', 'DROP', 'DECLARE', 'SET', 'IF', 'ELSE', 'WHILE',
         'BEGIN', 'END', 'RETURN', 'EXEC', 'EXECUTE', 'PRINT', 'TRUNCATE', 'WITH', 'USE', 'ENABLE', 'DISABLE',
         'RAISERROR', 'THROW', 'BREAK', 'CONTINUE', 'COMMIT', 'ROLLBACK', 'GO'}
OBJ_KINDS = ('FUNCTION', 'PROCEDURE', 'PROC', 'TRIGGER', 'VIEW')


class Parser:
    def __init__(self, toks):
        self.t, self.i = toks, 0

    def peek(self, k=0):
        j = self.i + k
        return self.t[j] if 0 <= j < len(self.t) else None

    def up(self, k=0):
        t = self.peek(k)
        return t.up if t is not None and t.kind == 'id' else None

    def parse_all(self):
        out = []
        while self.i < len(self.t):
            s = self.parse_stmt()
            if s:
                out.append(s)
        return out

    def parse_stmt(self):
        t, u = self.peek(), self.up()
        if t is None:
            raise TSqlError(102, 'Incorrect syntax near the end of the batch.')
        if is_p(t, ';'):
            self.i += 1
            return None
        if u == 'BEGIN':
            if self.up(1) in ('TRAN', 'TRANSACTION'):
                self.i += 2
                if self.peek() is not None and self.peek().kind in ('id', 'qid') and self.up() not in BOUND:
                    self.i += 1
                return ('tran', 'BEGIN')
            if self.up(1) == 'TRY':
                self.i += 2
                body = self._until_end()
                self.i += 1  # TRY
                catch = []
                if self.up() == 'BEGIN' and self.up(1) == 'CATCH':
                    self.i += 2
                    catch = self._until_end()
                    self.i += 1
                return ('try', body, catch)
            self.i += 1
            body = self._until_end()
            return ('block', body)
        if u == 'IF':
            self.i += 1
            cond = self.read_expr()
            then = self._nonnull()
            els = None
            while is_p(self.peek(), ';'):
                self.i += 1
            if self.up() == 'ELSE':
                self.i += 1
                els = self._nonnull()
            return ('if', cond, then, els)
        if u == 'WHILE':
            self.i += 1
            cond = self.read_expr()
            return ('while', cond, self._nonnull())
        if u == 'RETURN':
            self.i += 1
            n = self.peek()
            if n is None or is_p(n, ';') or (n.kind == 'id' and n.up in BOUND and n.up != 'SELECT'):
                return ('return', None)
            if n.kind == 'id' and n.up == 'SELECT':
                return ('return', self.read_simple())
            return ('return', self.read_expr())
        if u in ('BREAK', 'CONTINUE'):
            self.i += 1
            return (u.lower(),)
        if u == 'GO':
            self.i += 1
            return None
        if u in ('CREATE', 'ALTER'):
            j = 1
            if self.up(1) == 'OR' and self.up(2) == 'ALTER':
                j = 3
            if self.up(j) in OBJ_KINDS:
                return self.parse_create_obj(j)
        if u in ('COMMIT', 'ROLLBACK'):
            self.i += 1
            if self.up() in ('TRAN', 'TRANSACTION', 'WORK'):
                self.i += 1
                if self.peek() is not None and self.peek().kind in ('id', 'qid') and self.up() not in BOUND:
                    self.i += 1
            return ('tran', u)
        if u in ('EXEC', 'EXECUTE') and is_p(self.peek(1), '('):
            self.i += 1
            start = self.i
            self._skip_group()
            return ('exec_dyn', self.t[start + 1:self.i - 1])
        toks = self.read_simple()
        if u in ('EXEC', 'EXECUTE'):
            return ('exec', toks[1:])
        if u == 'DECLARE':
            return ('declare', toks[1:])
        if u == 'SET':
            return ('set', toks[1:])
        return ('sql', toks)

    def _nonnull(self):
        while True:
            s = self.parse_stmt()
            if s is not None:
                return s

    def _until_end(self):
        body = []
        while self.up() != 'END':
            if self.peek() is None:
                raise TSqlError(102, "Incorrect syntax: END expected.")
            s = self.parse_stmt()
            if s:
                body.append(s)
        self.i += 1
        return body

    def _skip_group(self):
        depth = 0
        while True:
            t = self.peek()
            if t is None:
                raise TSqlError(102, "Incorrect syntax: ')' expected.")
            self.i += 1
            if is_p(t, '('):
                depth += 1
            elif is_p(t, ')'):
                depth -= 1
                if depth == 0:
                    return

    def read_expr(self):
        start, depth, case = self.i, 0, 0
        while self.i < len(self.t):
            t = self.t[self.i]
            if is_p(t, '('):
                depth += 1
            elif is_p(t, ')'):
                depth -= 1
            elif t.kind == 'id' and depth == 0:
                if t.up == 'CASE':
                    case += 1
                elif t.up == 'END' and case:
                    case -= 1
                elif t.up in BOUND and not case and self.i > start:
                    break
            elif is_p(t, ';') and depth == 0:
                break
            self.i += 1
        return self.t[start:self.i]

    def read_simple(self):
        start = self.i
        first = self.up()
        self.i += 1
        depth = case = 0
        verb = first
        body_seen = insert_src = set_seen = False
        while self.i < len(self.t):
            t = self.t[self.i]
            prev = self.t[self.i - 1]
            if is_p(t, '('):
                depth += 1
            elif is_p(t, ')'):
                depth -= 1
            elif depth == 0 and is_p(t, ';'):
                break
            elif depth == 0 and t.kind == 'id':
                u = t.up
                if u == 'CASE':
                    case += 1
                elif u == 'END' and case:
                    case -= 1
                elif u in BOUND and not case:
                    belongs = False
                    if first == 'WITH' and not body_seen and u in ('SELECT', 'INSERT', 'UPDATE', 'DELETE'):
                        belongs, body_seen, verb = True, True, u
                    elif u == 'SELECT' and is_id(prev, 'UNION', 'ALL', 'EXCEPT', 'INTERSECT'):
                        belongs = True
                    elif verb == 'INSERT' and not insert_src and u in ('SELECT', 'EXEC', 'EXECUTE', 'WITH'):
                        belongs = insert_src = True
                    elif u == 'SET' and verb == 'UPDATE' and not set_seen:
                        belongs = set_seen = True
                    elif u in ('DELETE', 'UPDATE') and is_id(prev, 'ON'):
                        belongs = True
                    elif u == 'WITH' and not (self.peek(1) is not None and self.peek(1).kind in ('id', 'qid')
                                              and (self.up(2) == 'AS' or is_p(self.peek(2), '('))):
                        belongs = True
                    elif first == 'ALTER' and (u in ('DROP', 'ENABLE', 'DISABLE', 'SET') or (u == 'ALTER' and self.up(1) == 'COLUMN')):
                        belongs = True
                    elif u == 'IF' and self.up(1) in ('EXISTS', 'NOT'):
                        belongs = True
                    if not belongs:
                        break
                elif u == 'VALUES' and verb == 'INSERT':
                    insert_src = True
            self.i += 1
        return self.t[start:self.i]

    def parse_create_obj(self, j):
        start = self.i
        kind = self.up(j)
        if kind in ('FUNCTION',):
            # a function ends at the END of its BEGIN block, or after its RETURN (...)
            self.i += j + 1
            depth = 0
            while self.i < len(self.t):
                t = self.peek()
                if is_p(t, '('):
                    depth += 1
                elif is_p(t, ')'):
                    depth -= 1
                elif depth == 0 and is_id(t, 'BEGIN'):
                    self.parse_stmt()
                    break
                elif depth == 0 and is_id(t, 'RETURN'):
                    self.i += 1
                    if is_p(self.peek(), '('):
                        self._skip_group()
                    else:
                        self.read_simple()
                    break
                self.i += 1
        else:
            self.i = len(self.t)
        return ('create_obj', self.t[start:self.i])


# ------------------------------------------------------------------ types

TEXT_TYPES = ('CHAR', 'TEXT', 'SYSNAME', 'UNIQUEIDENTIFIER')


def norm_type(items):
    """SQL Server type tokens -> (base upper, full text)."""
    s = render(items).replace(' ', '').upper()
    base = re.match(r'[A-Z0-9_]*', s).group(0)
    return base, s


def is_text_type(t):
    t = (t or '').upper()
    return any(x in t for x in ('CHAR', 'TEXT', 'SYSNAME'))


def coerce(v, typ):
    """Value to the SQLite form of a declared T-SQL type."""
    if v is None or typ is None:
        return v
    t = typ.upper()
    try:
        if any(x in t for x in ('INT',)) and 'POINT' not in t:
            if isinstance(v, str):
                return int(float(v.strip()))
            return int(v)
        if t.startswith('BIT'):
            if isinstance(v, str):
                return 1 if v.strip().lower() in ('1', 'true') else 0
            return 1 if v else 0
        if any(t.startswith(x) for x in ('FLOAT', 'REAL', 'DECIMAL', 'NUMERIC', 'MONEY', 'SMALLMONEY')):
            return float(v)
        if 'DATE' in t:
            return F.dtnorm(v)
        if t.startswith('UNIQUEIDENTIFIER'):
            return str(v).upper()
        if is_text_type(t):
            return F.convert(typ, v)
    except (ValueError, TypeError):
        raise TSqlError(245, "Conversion failed when converting the value '%s' to data type %s." % (v, typ.lower()))
    return v


def sqlite_type(base, full):
    """Declared column type kept in SQLite (the first word picks the converter)."""
    m = re.search(r'\((\d+)\s*(?:,\s*(\d+))?\)', full)
    if base in ('DECIMAL', 'NUMERIC'):
        p = int(m.group(1)) if m else 18
        s = int(m.group(2) or 0) if m else 0
        return 'REALDEC_%d_%d' % (p, s)
    if base in ('MONEY', 'SMALLMONEY'):
        return 'REALMONEY'
    if base in ('INT', 'BIGINT', 'SMALLINT', 'TINYINT', 'BIT', 'FLOAT', 'REAL', 'DATETIME', 'SMALLDATETIME', 'DATE',
                'DATETIME2', 'UNIQUEIDENTIFIER', 'IMAGE', 'NTEXT', 'TEXT', 'SYSNAME', 'TIMESTAMP', 'ROWVERSION', 'TIME', 'XML'):
        return base
    return base if 'MAX' in full else full  # NVARCHAR(50); NVARCHAR(MAX) -> NVARCHAR


class TV:
    """A value read from a column with a declared type."""
    __slots__ = ('v', 'k', 's')

    def __init__(self, v, k, s=0):
        self.v, self.k, self.s = v, k, s


def unwrap(v):
    return v.v if isinstance(v, TV) else v


def _conv(kind, fn, scale=0):
    def c(b):
        try:
            return TV(fn(b), kind, scale)
        except Exception:
            return infer_plain(b.decode('utf-8', 'replace'))
    return c


def infer_plain(s):
    if re.match(r'^-?\d+$', s):
        return int(s)
    try:
        return float(s)
    except ValueError:
        return s


def _int(b):
    return int(b)


def register_converters():
    txt = lambda b: b.decode('utf-8')
    for n, k in (('INT', 'int4'), ('INTEGER', 'int4'), ('BIGINT', 'int8'), ('SMALLINT', 'int2'), ('TINYINT', 'int1')):
        sqlite3.register_converter(n, _conv(k, _int))
    sqlite3.register_converter('BIT', _conv('bit', _int))
    for n in ('FLOAT', 'REAL', 'DOUBLE'):
        sqlite3.register_converter(n, _conv('float', float))
    sqlite3.register_converter('REALMONEY', _conv('money', float))
    for p in range(1, 39):
        for s in range(0, p + 1):
            sqlite3.register_converter('REALDEC_%d_%d' % (p, s), _conv('decimal', float, s))
    for n in ('DATETIME', 'SMALLDATETIME', 'DATE', 'DATETIME2'):
        sqlite3.register_converter(n, _conv('datetime', txt))
    for n in ('NVARCHAR', 'VARCHAR', 'NCHAR', 'CHAR', 'TEXT', 'NTEXT', 'SYSNAME', 'TIME', 'XML'):
        sqlite3.register_converter(n, _conv('nvarchar', txt))
    for n in ('VARBINARY', 'BINARY', 'IMAGE', 'TIMESTAMP', 'ROWVERSION'):
        sqlite3.register_converter(n, lambda b: TV(bytes(b), 'varbinary'))
    sqlite3.register_converter('UNIQUEIDENTIFIER', _conv('guid', txt))


register_converters()

DECL_KIND = {'INT': 'int4', 'INTEGER': 'int4', 'BIGINT': 'int8', 'SMALLINT': 'int2', 'TINYINT': 'int1', 'BIT': 'bit',
             'FLOAT': 'float', 'REAL': 'float', 'REALMONEY': 'money', 'DATETIME': 'datetime', 'SMALLDATETIME': 'datetime',
             'DATE': 'datetime', 'DATETIME2': 'datetime', 'UNIQUEIDENTIFIER': 'guid', 'VARBINARY': 'varbinary',
             'BINARY': 'varbinary', 'IMAGE': 'varbinary'}


def decl_kind(decl):
    d = (decl or '').upper()
    base = re.split(r'[ (]', d)[0] if d else ''
    if base.startswith('REALDEC_'):
        return 'decimal', int(base.split('_')[2])
    if base in DECL_KIND:
        return DECL_KIND[base], 0
    if any(x in base for x in ('CHAR', 'TEXT', 'SYSNAME')):
        return 'nvarchar', 0
    return None, 0


# ------------------------------------------------------------------ catalogs

class Catalogs:
    """Knows where each catalog file lives and creates a missing one from its seed."""

    def __init__(self, data_dir, repo_root):
        self.data_dir = os.path.abspath(data_dir)
        self.repo = repo_root
        self.lock = threading.RLock()
        self.version = 0  # bumped on every DDL / object change
        os.makedirs(self.data_dir, exist_ok=True)

    def path_of(self, name):
        low = name.lower() + '.db'
        for f in os.listdir(self.data_dir):
            if f.lower() == low:
                return os.path.join(self.data_dir, f)
        return None

    def existing(self):
        return sorted(f[:-3] for f in os.listdir(self.data_dir) if f.endswith('.db'))

    def seed_of(self, name):
        if name.upper() == 'BRANERIO':
            p = os.path.join(self.repo, 'FenleTro', 'Veritabani', 'BRANERIO.sql')
            return p if os.path.exists(p) else None
        d = os.path.join(self.repo, 'stubs', 'sqlserver', 'seed')
        if os.path.isdir(d):
            for f in os.listdir(d):
                if f.lower() == name.lower() + '.sql':
                    return os.path.join(d, f)
        return None

    def ensure(self, name):
        """Path of the catalog file, creating it from its seed; None if there is no such catalog."""
        with self.lock:
            p = self.path_of(name)
            if p:
                return p
            seed = self.seed_of(name)
            if seed is None:
                return None
            final = os.path.join(self.data_dir, name + '.db')
            tmp = final + '.seeding'
            for suffix in ('', '-wal', '-shm'):
                if os.path.exists(tmp + suffix):
                    os.remove(tmp + suffix)
            s = Session(self, name, tmp)
            try:
                text = open(seed, encoding='utf-8-sig').read()
                for batch in re.split(r'(?im)^\s*GO\s*;?\s*$', text):
                    if batch.strip():
                        s.run_batch(batch, seeding=True)
            finally:
                s.close()
            os.rename(tmp, final)
            self.version += 1
            return final


def init_catalog_file(db, schema='main'):
    db.execute('CREATE TABLE IF NOT EXISTS "%s".__objects(name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, def TEXT, enabled INT)' % schema)


# ------------------------------------------------------------------ session

BUILTIN_TEXT = {'LEFT', 'RIGHT', 'SUBSTRING', 'LTRIM', 'RTRIM', 'UPPER', 'LOWER', 'REPLACE', 'REPLICATE', 'SPACE',
                'NEWID', 'DATENAME', 'DB_NAME', 'CHAR', 'NCHAR', 'STR', 'QUOTENAME'}
KEYWORDS = {'SELECT', 'FROM', 'WHERE', 'AND', 'OR', 'NOT', 'AS', 'ON', 'JOIN', 'LEFT', 'RIGHT', 'INNER', 'OUTER',
            'CROSS', 'FULL', 'GROUP', 'BY', 'ORDER', 'HAVING', 'UNION', 'ALL', 'DISTINCT', 'IN', 'IS', 'NULL', 'LIKE',
            'BETWEEN', 'EXISTS', 'CASE', 'WHEN', 'THEN', 'ELSE', 'END', 'INTO', 'VALUES', 'SET', 'TOP', 'ASC', 'DESC',
            'INSERT', 'UPDATE', 'DELETE', 'WITH', 'OVER', 'PARTITION', 'LIMIT', 'ESCAPE', 'COLLATE'}
SEL_END = {'FROM', 'INTO', 'WHERE', 'GROUP', 'HAVING', 'ORDER', 'UNION', 'EXCEPT', 'INTERSECT', 'OPTION', 'FOR'}
CURCMD = {'SELECT': 0xC1, 'WITH': 0xC1, 'INSERT': 0xC3, 'DELETE': 0xC4, 'UPDATE': 0xC5}
HINTS = {'NOLOCK', 'READUNCOMMITTED', 'ROWLOCK', 'UPDLOCK', 'HOLDLOCK', 'TABLOCK', 'TABLOCKX', 'PAGLOCK', 'READPAST',
         'XLOCK', 'NOWAIT', 'SERIALIZABLE', 'READCOMMITTED', 'REPEATABLEREAD', 'INDEX', 'FORCESEEK'}
DATE_LIT = re.compile(r'^(\d{8}|\d{4}-\d{2}-\d{2}(?:[ T]\d{2}:\d{2}(?::\d{2}(?:\.\d+)?)?)?)$')


def obj_id(name):
    return zlib.crc32(name.lower().encode()) & 0x3FFFFFFF or 1


class Scope:
    def __init__(self):
        self.vars = {}    # lower name -> [value, type]
        self.tables = {}  # lower name -> temp table name


class Session:
    def __init__(self, catalogs, catalog, path=None):
        self.cats = catalogs
        self.catalog = catalog
        self.nocount = False
        self.events = []
        self.trancount = 0
        self.rowcount = 0
        self.tmp_counter = 0
        self.cleanup = []
        self.udf_error = None
        self.fn_version = -1
        self.textcols_version = -1
        self.textcols = set()
        self.attached = {}
        self.open(path or catalogs.path_of(catalog))

    # ---- connection
    def open(self, path):
        self.db = sqlite3.connect(path, timeout=60, isolation_level=None, check_same_thread=False,
                                  detect_types=sqlite3.PARSE_DECLTYPES)
        self.db.execute('PRAGMA journal_mode=WAL')
        F.register(self.db)
        init_catalog_file(self.db)
        self.attached = {}
        for name in self.cats.existing():
            if name.lower() != self.catalog.lower() and len(self.attached) < 9:
                self.attach(name)

    def close(self):
        try:
            self.db.close()
        except Exception:
            pass

    def attach(self, name):
        if name.lower() == self.catalog.lower():
            return 'main'
        if name.lower() in self.attached:
            return self.attached[name.lower()]
        p = self.cats.ensure(name)
        if p is None:
            raise TSqlError(911, "Database '%s' does not exist. Make sure that the name is entered correctly." % name)
        if self.db.in_transaction:
            raise TSqlError(911, "Database '%s' cannot be attached inside a transaction." % name)
        self.db.execute('ATTACH DATABASE ? AS "%s"' % name.replace('"', ''), (p,))
        self.attached[name.lower()] = name
        return name

    def schemas(self):
        return ['main'] + list(self.attached.values())

    def use(self, name):
        if name.lower() == self.catalog.lower():
            return
        p = self.cats.ensure(name)
        if p is None:
            raise TSqlError(911, "Database '%s' does not exist. Make sure that the name is entered correctly." % name)
        self.close()
        self.catalog = name
        self.open(p)
        self.fn_version = -1
        self.events.append(('env', 'database', name))

    # ---- objects kept by the stand-in
    def get_obj(self, name, kinds=None, schema='main'):
        try:
            r = self.db.execute('SELECT kind, def, enabled FROM "%s".__objects WHERE name=?' % schema, (name,)).fetchone()
        except sqlite3.OperationalError:
            return None
        if not r or (kinds and unwrap(r[0]) not in kinds):
            return None
        return parse_object(unwrap(r[1]), unwrap(r[2]))

    def refresh_functions(self):
        if self.fn_version == self.cats.version:
            return
        self.fn_version = self.cats.version
        self.functions = {}
        for name, kind, d in self.db.execute("SELECT name, kind, def FROM __objects WHERE kind IN ('FN','IF','TF')").fetchall():
            obj = parse_object(unwrap(d), 1)
            self.functions[unwrap(name).lower()] = obj
            if obj['kind'] == 'FN':
                self.db.create_function('ufn_' + obj['name'].lower(), -1, self._scalar_impl(obj))

    def _scalar_impl(self, obj):
        def impl(*args):
            try:
                return self.call_function(obj, list(args))
            except Exception as e:
                self.udf_error = e
                raise
        return impl

    def bump(self):
        self.cats.version += 1

    # ---- text columns (for + between strings)
    def text_columns(self):
        if self.textcols_version == self.cats.version:
            return self.textcols
        self.textcols_version = self.cats.version
        text, other = set(), set()
        for sch in self.schemas():
            for (tname,) in self.db.execute('SELECT name FROM "%s".sqlite_master WHERE type=\'table\'' % sch).fetchall():
                for row in self.db.execute('PRAGMA "%s".table_info("%s")' % (sch, unwrap(tname))).fetchall():
                    (text if is_text_type(unwrap(row[2])) else other).add(unwrap(row[1]).lower())
        self.textcols = text - other
        return self.textcols

    # ---- running
    def run_batch(self, text, params=None, seeding=False):
        """Runs a T-SQL batch. params: {name: (value, type)}. Returns the events."""
        self.events = []
        scope = Scope()
        for k, (v, t) in (params or {}).items():
            scope.vars[k.lower()] = [coerce(v, t), t]
        stmts = Parser(tokenize(text)).parse_all()
        if seeding:
            for s in stmts:
                try:
                    self.exec_stmt(s, scope)
                except TSqlError as e:
                    print('seed %s: error %d: %s' % (self.catalog, e.number, e.msg), flush=True)
        else:
            self.exec_list(stmts, scope)
        return self.events

    def exec_list(self, stmts, scope):
        for s in stmts:
            self.exec_stmt(s, scope)

    def exec_stmt(self, s, scope, fn=False):
        kind = s[0]
        try:
            if kind == 'sql':
                self.exec_sql(s[1], scope, fn)
            elif kind == 'block':
                for x in s[1]:
                    self.exec_stmt(x, scope, fn)
            elif kind == 'if':
                if self.eval_cond(s[1], scope):
                    self.exec_stmt(s[2], scope, fn)
                elif s[3] is not None:
                    self.exec_stmt(s[3], scope, fn)
            elif kind == 'while':
                n = 0
                while self.eval_cond(s[1], scope):
                    n += 1
                    if n > 1000000:
                        raise TSqlError(50000, 'WHILE loop limit reached.')
                    try:
                        self.exec_stmt(s[2], scope, fn)
                    except BreakSignal:
                        break
                    except ContinueSignal:
                        continue
            elif kind == 'break':
                raise BreakSignal()
            elif kind == 'continue':
                raise ContinueSignal()
            elif kind == 'return':
                raise ReturnSignal(None if not s[1] else self.eval_expr(s[1], scope))
            elif kind == 'declare':
                self.exec_declare(s[1], scope)
            elif kind == 'set':
                self.exec_set(s[1], scope)
            elif kind == 'exec_dyn':
                sql = self.eval_expr(s[1], scope)
                saved = self.nocount
                try:
                    self.exec_list(Parser(tokenize(str(sql or ''))).parse_all(), Scope())
                finally:
                    self.nocount = saved
            elif kind == 'exec':
                self.exec_proc_stmt(s[1], scope)
            elif kind == 'create_obj':
                self.create_object(s[1])
            elif kind == 'tran':
                self.tran(s[1])
            elif kind == 'try':
                try:
                    self.exec_list(s[1], scope)
                except TSqlError:
                    self.exec_list(s[2], scope)
        finally:
            for t in self.cleanup:
                try:
                    self.db.execute('DROP TABLE IF EXISTS temp."%s"' % t)
                except sqlite3.Error:
                    pass
            self.cleanup = []

    def tran(self, what):
        if what == 'BEGIN':
            if not self.db.in_transaction:
                self.db.execute('BEGIN')
                self.events.append(('env', 'begin', None))
            self.trancount += 1
        elif what == 'COMMIT':
            if self.trancount <= 1 and self.db.in_transaction:
                self.db.execute('COMMIT')
                self.events.append(('env', 'commit', None))
            self.trancount = max(self.trancount - 1, 0)
        else:
            if self.db.in_transaction:
                self.db.execute('ROLLBACK')
                self.events.append(('env', 'rollback', None))
            self.trancount = 0

    # ---- expressions
    def query(self, sql, params):
        try:
            return self.db.execute(sql, params).fetchall()
        except sqlite3.Error as e:
            raise self.map_error(e, sql)

    def eval_expr(self, toks, scope):
        sql, params, _ = self.translate(toks, scope)
        rows = self.query('SELECT ' + sql, params)
        return unwrap(rows[0][0]) if rows else None

    def eval_cond(self, toks, scope):
        sql, params, _ = self.translate(toks, scope)
        rows = self.query('SELECT CASE WHEN ' + sql + ' THEN 1 ELSE 0 END', params)
        return bool(unwrap(rows[0][0]))

    def exec_declare(self, toks, scope):
        for part in split_commas(build_tree(toks)):
            if not part:
                continue
            name = part[0].val.lower()
            if len(part) > 1 and is_id(part[1], 'AS'):
                part = [part[0]] + part[2:]
            if len(part) > 1 and is_id(part[1], 'TABLE'):
                self.tmp_counter += 1
                tname = 'tv_%d_%d' % (id(scope) % 100000, self.tmp_counter)
                cols = self.column_defs(part[2], tname)
                self.db.execute('CREATE TEMP TABLE "%s" (%s)' % (tname, cols))
                scope.tables[name] = tname
                continue
            eq = next((i for i, t in enumerate(part) if not isinstance(t, Group) and is_p(t, '=')), None)
            typ_items = part[1:eq] if eq else part[1:]
            base, full = norm_type(typ_items)
            val = None
            scope.vars[name] = [None, full]
            if eq:
                val = coerce(self.eval_expr(flatten(part[eq + 1:]), scope), full)
            scope.vars[name] = [val, full]

    def exec_set(self, toks, scope):
        if not toks:
            return
        t0 = toks[0]
        if t0.kind == 'var' and len(toks) > 2 and toks[1].kind == 'op' and toks[1].val in ('=', '+=', '-='):
            name = t0.val.lower()
            if name not in scope.vars:
                raise TSqlError(137, 'Must declare the scalar variable "%s".' % t0.val)
            v = self.eval_expr(toks[2:], scope)
            typ = scope.vars[name][1]
            if toks[1].val == '+=':
                old = scope.vars[name][0]
                v = (str(old or '') + str(v or '')) if is_text_type(typ) else (old or 0) + (v or 0)
            elif toks[1].val == '-=':
                v = (scope.vars[name][0] or 0) - (v or 0)
            scope.vars[name][0] = coerce(v, typ)
            return
        if is_id(t0, 'NOCOUNT'):
            self.nocount = is_id(toks[1], 'ON') if len(toks) > 1 else False
        # other SET options (ANSI_NULLS, IDENTITY_INSERT, DATEFORMAT ...) change nothing here

    # ---- procedures
    def exec_proc_stmt(self, toks, scope):
        ret_var = None
        if len(toks) > 2 and toks[0].kind == 'var' and is_p(toks[1], '='):
            ret_var, toks = toks[0].val.lower(), toks[2:]
        tree = build_tree(qualify(toks))
        if not tree:
            return
        name_tok = tree[0]
        rest = tree[1:]
        pname = self.obj_name(name_tok)
        schema = 'main'
        if name_tok.kind == 'qname' and len(name_tok.val) >= 3 and name_tok.val[-3]:
            schema = self.attach(name_tok.val[-3])
        args = []
        for part in split_commas(rest):
            if not part:
                continue
            flat = flatten(part)
            out = False
            if flat and is_id(flat[-1], 'OUTPUT', 'OUT'):
                flat, out = flat[:-1], True
            if len(flat) > 2 and flat[0].kind == 'var' and is_p(flat[1], '='):
                args.append((flat[0].val, self.eval_expr(flat[2:], scope), flat[2] if out else None))
            else:
                args.append((None, self.eval_expr(flat, scope), flat[0] if out else None))
        if pname.lower() == 'sp_executesql':
            self.sp_executesql(args)
            return
        rv = self.call_proc(pname, args, schema=schema)
        if ret_var:
            scope.vars[ret_var][0] = rv

    def sp_executesql(self, args):
        sql = args[0][1] if args else ''
        params = {}
        decl = args[1][1] if len(args) > 1 else ''
        types = {}
        for part in split_commas(build_tree(tokenize(decl or ''))):
            if part:
                types[part[0].val.lower()] = norm_type([x for x in part[1:] if not is_id(x, 'OUTPUT', 'OUT')])[1]
        for i, (n, v, _) in enumerate(args[2:]):
            name = n or list(types)[i]
            params[name] = (v, types.get(name.lower()))
        saved = self.nocount
        scope = Scope()
        for k, (v, t) in params.items():
            scope.vars[k.lower()] = [coerce(v, t), t]
        try:
            self.exec_list(Parser(tokenize(sql or '')).parse_all(), scope)
        finally:
            self.nocount = saved

    def call_proc(self, pname, args, typed=False, schema='main'):
        obj = self.get_obj(pname, ('P',), schema)
        if obj is None:
            raise TSqlError(2812, "Could not find stored procedure '%s'." % pname)
        scope = Scope()
        given = {}
        pos = []
        for n, v, _ in args:
            if n:
                given[n.lower()] = v
            else:
                pos.append(v)
        for i, (n, typ, default, out) in enumerate(obj['params']):
            if i < len(pos):
                v = pos[i]
            elif n.lower() in given:
                v = given[n.lower()]
            elif default is not None:
                v = self.eval_expr(default, Scope())
            else:
                raise TSqlError(201, "Procedure or function '%s' expects parameter '%s', which was not supplied." % (pname, n))
            scope.vars[n.lower()] = [coerce(v, typ), typ]
        saved = self.nocount
        try:
            self.exec_list(obj['body'], scope)
        except ReturnSignal as r:
            return int(r.value or 0)
        finally:
            self.nocount = saved
        return 0

    def call_function(self, obj, args):
        scope = Scope()
        for i, (n, typ, default, _) in enumerate(obj['params']):
            v = args[i] if i < len(args) else (self.eval_expr(default, Scope()) if default else None)
            scope.vars[n.lower()] = [coerce(unwrap(v), typ), typ]
        if obj['kind'] == 'TF':
            var, coldefs = obj['rettable']
            self.tmp_counter += 1
            tname = 'tvf_%d' % self.tmp_counter
            self.db.execute('CREATE TEMP TABLE "%s" (%s)' % (tname, self.column_defs(coldefs, tname)))
            scope.tables[var.lower()] = tname
            try:
                for s in obj['body']:
                    self.exec_stmt(s, scope, fn=True)
            except ReturnSignal:
                pass
            return tname
        try:
            for s in obj['body']:
                self.exec_stmt(s, scope, fn=True)
        except ReturnSignal as r:
            return coerce(r.value, obj['rettype'])
        return None

    def obj_name(self, t):
        if t.kind == 'qname':
            return t.val[-1]
        return t.val

    # ---- CREATE FUNCTION / PROCEDURE / TRIGGER / VIEW
    def create_object(self, toks):
        i = 1
        alter = is_id(toks[0], 'ALTER') or is_id(toks[1], 'OR')
        if is_id(toks[1], 'OR'):
            i = 3
        kind = toks[i].up
        name = self.obj_name(qualify(toks[i + 1:i + 4])[0])
        text = ' '.join(t.render() if t.kind != 'var' else t.val for t in toks)
        if kind == 'VIEW':
            rest = toks[i + 1:]
            as_i = next(j for j, t in enumerate(rest) if is_id(t, 'AS'))
            sql, params, _ = self.translate(rest[as_i + 1:], Scope())
            if alter:
                self.db.execute('DROP VIEW IF EXISTS "%s"' % name)
            self.run_sqlite('CREATE VIEW "%s" AS %s' % (name, sql), params)
            self.bump()
            return
        obj = parse_object(text, 1)
        exists = self.db.execute('SELECT 1 FROM __objects WHERE name=?', (name,)).fetchone()
        if exists and not alter:
            raise TSqlError(2714, "There is already an object named '%s' in the database." % name)
        if not exists and alter and not is_id(toks[1], 'OR'):
            raise TSqlError(208, "Invalid object name '%s'." % name)
        self.db.execute('INSERT OR REPLACE INTO __objects(name, kind, def, enabled) VALUES (?,?,?,1)', (name, obj['kind'], text))
        self.bump()
        if obj['kind'] == 'TR':
            self.sync_trigger(obj, 1)

    def sync_trigger(self, obj, enabled):
        for ev in ('INSERT', 'UPDATE', 'DELETE'):
            self.db.execute('DROP TRIGGER IF EXISTS "__tr_%s_%s"' % (obj['name'], ev))
        if not enabled:
            return
        body_up = [t.up for t in obj['body_toks'] if t.kind == 'id']
        msgs = [t.val for t in obj['body_toks'] if t.kind == 'str']
        if 'ROLLBACK' in body_up or 'RAISERROR' in body_up or 'THROW' in body_up:
            action = "SELECT RAISE(ABORT, '%s')" % (msgs[0] if msgs else 'The transaction ended in the trigger. The batch has been aborted.').replace("'", "''")
        elif obj['instead']:
            action = 'SELECT RAISE(IGNORE)'
        else:
            return
        for ev in obj['events']:
            self.db.execute('CREATE TRIGGER "__tr_%s_%s" BEFORE %s ON "%s" BEGIN %s; END' % (obj['name'], ev, ev, obj['table'], action))

    # ---- result sets
    def emit_rows(self, cur, rows, fn):
        if fn:
            return
        names = [d[0] for d in cur.description]
        self.events.append(('rows', names, rows, cur))

    # ---- plain statements
    def exec_sql(self, toks, scope, fn):
        t0 = toks[0]
        u = t0.up
        if u == 'USE':
            self.use(self.obj_name(qualify(toks[1:])[0]))
            return
        if u in ('PRINT', 'GO'):
            return
        if u in ('RAISERROR', 'THROW'):
            tree = build_tree(toks[1:])
            args = split_commas(tree[0] if tree and isinstance(tree[0], Group) else tree)
            vals = [self.eval_expr(flatten(a), scope) for a in args if a]
            if u == 'THROW':
                raise TSqlError(int(vals[0]), str(vals[1]))
            msg = str(vals[0]) if vals else ''
            sev = int(vals[1]) if len(vals) > 1 else 16
            if sev > 10:
                raise TSqlError(50000, msg.replace('%s', '{}').format(*vals[3:]) if '%s' in msg else msg, sev)
            return
        if u in ('ENABLE', 'DISABLE'):
            # ENABLE/DISABLE TRIGGER name|ALL ON table
            q = qualify(toks[2:])
            on = next(j for j, t in enumerate(q) if is_id(t, 'ON'))
            table = self.obj_name(q[on + 1])
            names = [self.obj_name(t) for t in q[:on] if t.kind in ('id', 'qid', 'qname') and not is_id(t, 'ALL')]
            if not names:
                names = [unwrap(r[0]) for r in self.db.execute("SELECT name FROM __objects WHERE kind='TR'")]
            for n in names:
                obj = self.get_obj(n, ('TR',))
                if obj is None or obj['table'].lower() != table.lower():
                    raise TSqlError(3701, "Cannot find the object \"%s\" because it does not exist or you do not have permissions." % n)
                en = 1 if u == 'ENABLE' else 0
                self.db.execute('UPDATE __objects SET enabled=? WHERE name=?', (en, n))
                self.sync_trigger(obj, en)
            return
        if u == 'TRUNCATE':
            name = qualify(toks[2:])[0]
            self.run_sqlite('DELETE FROM %s' % self.table_ref(name, scope), {})
            try:
                self.db.execute('DELETE FROM sqlite_sequence WHERE name=?', (self.obj_name(name),))
            except sqlite3.Error:
                pass
            return
        if u == 'CREATE' or u == 'ALTER' or u == 'DROP':
            return self.exec_ddl(toks, scope)
        if u in ('SELECT', 'WITH'):
            return self.exec_select(toks, scope, fn)
        if u in ('INSERT', 'UPDATE', 'DELETE', 'MERGE'):
            if u == 'INSERT' and not is_id(toks[1], 'INTO'):
                toks = [toks[0], Tok('id', 'INTO')] + toks[1:]
            if u == 'DELETE' and not is_id(toks[1], 'FROM'):
                toks = [toks[0], Tok('id', 'FROM')] + toks[1:]
            sql, params, info = self.translate(toks, scope)
            cur = self.run_sqlite(sql, params)
            n = cur.rowcount
            self.rowcount = n
            if not self.nocount and not fn:
                self.events.append(('count', CURCMD[u], n))
            return
        if u in ('BEGIN', 'END', 'ELSE'):
            raise TSqlError(156, "Incorrect syntax near the keyword '%s'." % t0.val)
        if u in ('CHECKPOINT', 'DBCC', 'GRANT', 'DENY', 'REVOKE'):
            return
        raise TSqlError(102, "Incorrect syntax near '%s'." % t0.val)

    def exec_select(self, toks, scope, fn):
        # SELECT ... INTO table FROM ...
        depth, into = 0, None
        for j, t in enumerate(toks):
            if is_p(t, '('):
                depth += 1
            elif is_p(t, ')'):
                depth -= 1
            elif depth == 0 and is_id(t, 'INTO') and toks[0].up == 'SELECT':
                into = j
                break
            elif depth == 0 and is_id(t, 'FROM'):
                break
        if into is not None:
            target = qualify(toks[into + 1:])[0]
            n = 2 if toks[into + 2:into + 3] and is_p(toks[into + 2], '.') else 1
            rest = toks[:into] + qualify(toks[into + 1:])[1:]
            sql, params, _ = self.translate(rest, scope)
            name = self.obj_name(target)
            prefix = 'CREATE TEMP TABLE' if name.startswith('#') else 'CREATE TABLE'
            cur = self.run_sqlite('%s "%s" AS %s' % (prefix, name, sql), params)
            cnt = self.db.execute('SELECT COUNT(*) FROM "%s"' % name).fetchone()[0]
            self.rowcount = unwrap(cnt)
            self.bump()
            if not self.nocount and not fn:
                self.events.append(('count', 0xC1, self.rowcount))
            return
        sql, params, info = self.translate(toks, scope)
        cur = self.run_sqlite(sql, params)
        rows = cur.fetchall()
        self.rowcount = len(rows)
        if info['assign']:
            for row in rows:
                for var, v in zip(info['assign'], row):
                    if var.lower() not in scope.vars:
                        raise TSqlError(137, 'Must declare the scalar variable "%s".' % var)
                    scope.vars[var.lower()][0] = coerce(unwrap(v), scope.vars[var.lower()][1])
            return
        if fn:
            return
        self.events.append(('rows', [d[0] for d in cur.description], rows, (sql, params)))
        if not self.nocount:
            self.events.append(('count', 0xC1, len(rows)))

    def run_sqlite(self, sql, params):
        try:
            self.udf_error = None
            return self.db.execute(sql, params)
        except sqlite3.Error as e:
            raise self.map_error(e, sql)

    def map_error(self, e, sql):
        if self.udf_error is not None:
            err, self.udf_error = self.udf_error, None
            if isinstance(err, TSqlError):
                return err
            return TSqlError(50000, str(err))
        m = str(e)
        r = re.match(r'no such table: (?:\w+\.)?(.+)', m)
        if r:
            return TSqlError(208, "Invalid object name '%s'." % r.group(1))
        r = re.match(r'no such column: (.+)', m)
        if r:
            return TSqlError(207, "Invalid column name '%s'." % r.group(1).split('.')[-1])
        r = re.match(r'no such function: (.+)', m)
        if r:
            return TSqlError(195, "'%s' is not a recognized built-in function name." % r.group(1).replace('ufn_', ''))
        r = re.match(r'UNIQUE constraint failed: (.+)', m)
        if r:
            cols = [c.strip().split('.') for c in r.group(1).split(',')]
            table = cols[0][0]
            colnames = [c[-1].lower() for c in cols]
            if sql.lstrip().upper().startswith('CREATE'):
                return TSqlError(1505, "The CREATE UNIQUE INDEX statement terminated because a duplicate key was found for the object name 'dbo.%s'." % table)
            for sch in self.schemas():
                try:
                    idx = self.db.execute('PRAGMA "%s".index_list("%s")' % (sch, table)).fetchall()
                except sqlite3.Error:
                    continue
                for row in idx:
                    iname, origin = unwrap(row[1]), unwrap(row[3])
                    icols = [unwrap(x[2]).lower() for x in self.db.execute('PRAGMA "%s".index_info("%s")' % (sch, iname)).fetchall()]
                    if icols == colnames and origin == 'c':
                        return TSqlError(2601, "Cannot insert duplicate key row in object 'dbo.%s' with unique index '%s'." % (table, iname))
                if idx is not None:
                    break
            return TSqlError(2627, "Violation of PRIMARY KEY constraint 'PK_%s'. Cannot insert duplicate key in object 'dbo.%s'." % (table, table))
        r = re.match(r'NOT NULL constraint failed: (\w+)\.(\w+)', m)
        if r:
            return TSqlError(515, "Cannot insert the value NULL into column '%s', table '%s'; column does not allow nulls. INSERT fails." % (r.group(2), r.group(1)))
        r = re.match(r'(?:table|view|trigger) "?(\w+)"? already exists', m)
        if r:
            return TSqlError(2714, "There is already an object named '%s' in the database." % r.group(1))
        r = re.match(r'index (\w+) already exists', m)
        if r:
            return TSqlError(1913, "The operation failed because an index or statistics with name '%s' already exists." % r.group(1))
        r = re.match(r'near "(.+?)": syntax error', m)
        if r:
            return TSqlError(102, "Incorrect syntax near '%s'." % r.group(1))
        if 'FOREIGN KEY' in m:
            return TSqlError(547, 'The statement conflicted with a FOREIGN KEY constraint.')
        if 'ABORT' in m or 'trigger' in m.lower():
            return TSqlError(3609, m)
        if 'locked' in m or 'busy' in m:
            return TSqlError(1222, 'Lock request time out period exceeded.')
        return TSqlError(8180 if 'syntax' in m else 50000, m)

    # ---- DDL
    def exec_ddl(self, toks, scope):
        u = toks[0].up
        q = qualify(toks)
        words = [t.up for t in q[1:4] if t.kind == 'id']
        if u == 'DROP':
            kind = q[1].up
            ifex = is_id(q[2], 'IF') and is_id(q[3], 'EXISTS')
            names = q[4:] if ifex else q[2:]
            if kind in ('FUNCTION', 'PROCEDURE', 'PROC', 'TRIGGER'):
                for part in split_commas(names):
                    n = self.obj_name(part[0])
                    obj = self.get_obj(n)
                    if obj is None:
                        if ifex:
                            continue
                        raise TSqlError(3701, "Cannot drop the %s '%s', because it does not exist or you do not have permission." % (kind.lower(), n))
                    if obj['kind'] == 'TR':
                        self.sync_trigger(obj, 0)
                    self.db.execute('DELETE FROM __objects WHERE name=?', (n,))
                self.bump()
                return
            if kind in ('TABLE', 'VIEW'):
                for part in split_commas(names):
                    ref = self.table_ref(part[0], scope)
                    self.run_sqlite('DROP %s %s%s' % (kind, 'IF EXISTS ' if ifex else '', ref), {})
                self.bump()
                return
            if kind == 'INDEX':
                n = names[0]
                idx = n.val[-1] if n.kind == 'qname' else n.val
                self.run_sqlite('DROP INDEX %s"%s"' % ('IF EXISTS ' if ifex else '', idx), {})
                return
            if kind in ('DATABASE', 'STATISTICS', 'SYNONYM', 'TYPE'):
                return
            raise TSqlError(102, "Incorrect syntax near '%s'." % q[1].val)
        if u == 'CREATE' and 'TABLE' in words:
            return self.create_table(q, scope)
        if u == 'CREATE' and 'INDEX' in words:
            uniq = 'UNIQUE' in words
            k = next(j for j, t in enumerate(q) if is_id(t, 'INDEX'))
            name = self.obj_name(q[k + 1])
            table = q[k + 3]
            tree = build_tree(q[k + 4:])
            cols = tree[0]
            colsql = ', '.join(render([c[0]]) + ' COLLATE TSQL' * 0 + (' DESC' if any(is_id(x, 'DESC') for x in c) else '')
                               for c in split_commas(cols))
            self.run_sqlite('CREATE %sINDEX "%s" ON %s (%s)' % ('UNIQUE ' if uniq else '', name, self.table_ref(table, scope), colsql), {})
            return
        if u == 'CREATE' and words and words[0] in ('DATABASE', 'SCHEMA', 'STATISTICS', 'TYPE', 'USER', 'LOGIN'):
            return
        if u == 'ALTER' and words and words[0] == 'TABLE':
            return self.alter_table(q, scope)
        if u == 'ALTER' and words and words[0] in ('DATABASE', 'INDEX', 'AUTHORIZATION'):
            return
        raise TSqlError(102, "Incorrect syntax near '%s'." % toks[1].val)

    def column_defs(self, group, table):
        """Column definitions of CREATE TABLE / DECLARE @t TABLE -> SQLite text."""
        cols, cons = [], []
        ident_col = None
        pk_cols = None
        for part in split_commas(group):
            if not part:
                continue
            if is_id(part[0], 'CONSTRAINT'):
                part = part[2:]
            if is_id(part[0], 'PRIMARY'):
                g = next(x for x in part if isinstance(x, Group))
                pk_cols = [c[0].val for c in split_commas(g)]
                continue
            if is_id(part[0], 'UNIQUE'):
                g = next(x for x in part if isinstance(x, Group))
                cons.append('UNIQUE (%s)' % ', '.join(render([c[0]]) for c in split_commas(g)))
                continue
            if is_id(part[0], 'FOREIGN', 'CHECK', 'INDEX'):
                continue
            name = part[0].val
            j = 1
            typ = [part[j]]
            j += 1
            if j < len(part) and isinstance(part[j], Group):
                typ.append(part[j])
                j += 1
            base, full = norm_type(typ)
            decl = sqlite_type(base, full)
            extra = []
            rest = part[j:]
            k = 0
            is_ident = False
            while k < len(rest):
                t = rest[k]
                if is_id(t, 'IDENTITY'):
                    is_ident = True
                    if k + 1 < len(rest) and isinstance(rest[k + 1], Group):
                        k += 1
                elif is_id(t, 'NOT') and is_id(rest[k + 1] if k + 1 < len(rest) else None, 'NULL'):
                    extra.append('NOT NULL')
                    k += 1
                elif is_id(t, 'PRIMARY'):
                    pk_cols = [name]
                    k += 1
                    while k + 1 < len(rest) and is_id(rest[k + 1], 'CLUSTERED', 'NONCLUSTERED', 'ASC', 'DESC'):
                        k += 1
                elif is_id(t, 'UNIQUE'):
                    extra.append('UNIQUE')
                elif is_id(t, 'DEFAULT'):
                    k += 1
                    d = rest[k]
                    dsql, _, _ = self.translate([d] if not isinstance(d, Group) else flatten([d]), Scope())
                    dsql = dsql.replace('tsql_getdate ( )', "strftime('%Y-%m-%d %H:%M:%f','now','localtime')")
                    dsql = dsql.replace('tsql_newid ( )', "upper(hex(randomblob(4))||'-'||hex(randomblob(2))||'-'||hex(randomblob(2))||'-'||hex(randomblob(2))||'-'||hex(randomblob(6)))")
                    extra.append('DEFAULT (%s)' % dsql)
                elif is_id(t, 'REFERENCES'):
                    k += 1
                    if k + 1 < len(rest) and isinstance(rest[k + 1], Group):
                        k += 1
                k += 1
            if is_ident:
                ident_col = name
            coll = ' COLLATE TSQL' if is_text_type(decl) or base == 'UNIQUEIDENTIFIER' else ''
            cols.append([name, decl, coll, extra])
        out = []
        for name, decl, coll, extra in cols:
            if ident_col and name.lower() == ident_col.lower():
                out.append('"%s" INTEGER PRIMARY KEY AUTOINCREMENT' % name)
                continue
            if pk_cols and len(pk_cols) == 1 and pk_cols[0].lower() == name.lower() and not ident_col:
                extra = extra + ['PRIMARY KEY']
            out.append('"%s" %s%s %s' % (name, decl, coll, ' '.join(extra)))
        if pk_cols and (len(pk_cols) > 1 or (ident_col and pk_cols[0].lower() != ident_col.lower())):
            out.append(('UNIQUE (%s)' if ident_col else 'PRIMARY KEY (%s)') % ', '.join('"%s"' % c for c in pk_cols))
        return ', '.join(out + cons)

    def create_table(self, q, scope):
        k = next(j for j, t in enumerate(q) if is_id(t, 'TABLE'))
        target = q[k + 1]
        name = self.obj_name(target)
        tree = build_tree(q[k + 2:])
        group = tree[0]
        temp = name.startswith('#')
        ref = self.table_ref(target, scope)
        self.run_sqlite('CREATE %sTABLE %s (%s)' % ('TEMP ' if temp else '', ref, self.column_defs(group, name)), {})
        self.add_dt_triggers(target, scope)
        self.bump()

    def add_dt_triggers(self, target, scope):
        name = self.obj_name(target)
        if name.startswith('#'):
            return
        sch = target.val[0] if target.kind == 'qname' and len(target.val) > 1 else 'main'
        if sch.lower() not in [s.lower() for s in self.schemas()]:
            sch = 'main'
        cols = [unwrap(r[1]) for r in self.db.execute('PRAGMA "%s".table_info("%s")' % (sch, name)).fetchall()
                if decl_kind(unwrap(r[2]))[0] == 'datetime']
        for ev in ('ins', 'upd'):
            self.db.execute('DROP TRIGGER IF EXISTS "%s"."__dt_%s_%s"' % (sch, name, ev))
        if not cols:
            return
        when = ' OR '.join('NEW."%s" IS NOT tsql_dtnorm(NEW."%s")' % (c, c) for c in cols)
        sets = ', '.join('"%s" = tsql_dtnorm("%s")' % (c, c) for c in cols)
        for ev, what in (('ins', 'INSERT'), ('upd', 'UPDATE OF ' + ', '.join('"%s"' % c for c in cols))):
            self.db.execute('CREATE TRIGGER "%s"."__dt_%s_%s" AFTER %s ON "%s" WHEN %s BEGIN UPDATE "%s" SET %s WHERE rowid = NEW.rowid; END'
                            % (sch, name, ev, what, name, when, name, sets))

    def alter_table(self, q, scope):
        target = q[2]
        ref = self.table_ref(target, scope)
        rest = q[3:]
        while rest and is_id(rest[0], 'WITH', 'NOCHECK', 'CHECK') and len(rest) > 1 and not is_id(rest[1], 'CONSTRAINT'):
            rest = rest[1:]
        if is_id(rest[0], 'ADD'):
            tree = build_tree(rest[1:])
            for part in split_commas(tree):
                if not part or is_id(part[0], 'CONSTRAINT', 'PRIMARY', 'UNIQUE', 'FOREIGN', 'CHECK', 'DEFAULT'):
                    continue
                d = self.column_defs(Group(part), self.obj_name(target))
                d = d.replace(' NOT NULL', '') if 'DEFAULT' not in d else d
                self.run_sqlite('ALTER TABLE %s ADD COLUMN %s' % (ref, d), {})
            self.add_dt_triggers(target, scope)
            self.bump()
            return
        if is_id(rest[0], 'DROP') and is_id(rest[1], 'COLUMN'):
            for part in split_commas(build_tree(rest[2:])):
                self.run_sqlite('ALTER TABLE %s DROP COLUMN %s' % (ref, render(part)), {})
            self.bump()
            return
        # ALTER COLUMN, CHECK/NOCHECK CONSTRAINT, DROP CONSTRAINT, ENABLE/DISABLE TRIGGER: nothing to keep

    def table_ref(self, t, scope):
        """SQLite reference of a table name token (qname/id/qid/var)."""
        if t.kind == 'var':
            tn = scope.tables.get(t.val.lower())
            if tn is None:
                raise TSqlError(1087, 'Must declare the table variable "%s".' % t.val)
            return 'temp."%s"' % tn
        parts = t.val if t.kind == 'qname' else [t.val]
        return self.name_parts(parts)

    def name_parts(self, parts):
        parts = list(parts)
        if len(parts) >= 3:
            db, obj = parts[-3], parts[-1]
            if db == '' or db.lower() == 'tempdb':
                return '"%s"' % obj if not obj.startswith('#') else 'temp."%s"' % obj
            return '"%s"."%s"' % (self.attach(db), obj)
        if len(parts) == 2 and parts[0].lower() in ('dbo', ''):
            parts = parts[1:]
        if len(parts) == 1 and parts[0].startswith('#'):
            return 'temp."%s"' % parts[0]
        return '.'.join('"%s"' % p for p in parts)

    # ------------------------------------------------------------------ translation
    def translate(self, toks, scope):
        """Token list of one statement or expression -> (sqlite sql, params, info)."""
        self.refresh_functions()
        ctx = {'params': {}, 'assign': [], 'scope': scope}
        tree = build_tree(qualify(toks))
        out = self.level(tree, ctx, top=True)
        return render(out), ctx['params'], ctx

    def level(self, items, ctx, top=False):
        out = []
        i = 0
        n = len(items)
        while i < n:
            it = items[i]
            nxt = items[i + 1] if i + 1 < n else None
            if isinstance(it, Group):
                g = Group(self.level(it, ctx))
                # (NOLOCK) right after a table name
                if len(it) == 1 and is_id(it[0], *HINTS) and out and not isinstance(out[-1], Group) and out[-1].kind in ('qname', 'id', 'qid'):
                    i += 1
                    continue
                out.append(g)
                i += 1
                continue
            k = it.kind
            if k == 'id' and it.up == 'WITH' and isinstance(nxt, Group) and nxt and all(
                    (not isinstance(x, Group) and (is_id(x, *HINTS) or is_p(x, ','))) or isinstance(x, Group) for x in nxt):
                i += 2
                continue
            if k == 'id' and it.up == 'COLLATE':
                i += 2
                continue
            if k in ('id', 'qname', 'qid') and isinstance(nxt, Group) and (k != 'id' or it.up not in KEYWORDS or it.up in ('LEFT', 'RIGHT')):
                res = self.call(it, nxt, ctx, out)
                if res is not None:
                    out.extend(res)
                    i += 2
                    continue
            if k == 'var':
                out.append(self.var_tok(it, ctx))
                i += 1
                continue
            if k == 'id' and it.up in ('CURRENT_TIMESTAMP',):
                t = Tok('raw', 'tsql_getdate()')
                out.append(t)
                i += 1
                continue
            if k == 'str' and DATE_LIT.match(it.val) and out and not isinstance(out[-1], Group) and (
                    (out[-1].kind == 'op' and out[-1].val in ('=', '<', '>', '<=', '>=', '<>', '!=')) or is_id(out[-1], 'BETWEEN')
                    or (is_id(out[-1], 'AND') and any(is_id(x, 'BETWEEN') for x in out[-4:]))):
                try:
                    out.append(Tok('str', F.dtnorm(it.val)))
                    i += 1
                    continue
                except Exception:
                    pass
            if k == 'qname':
                out.append(ColRef('raw', self.ref_of_qname(it, ctx)))
                i += 1
                continue
            out.append(it)
            i += 1
        self.select_pass(out, ctx, top)
        self.concat_pass(out, ctx)
        return out

    def ref_of_qname(self, t, ctx):
        parts = t.val
        if len(parts) >= 3 or (len(parts) == 2 and parts[0].lower() in ('dbo', '')):
            return self.name_parts(parts)
        return '.'.join('"%s"' % p if p != '*' else '*' for p in parts)

    def var_tok(self, t, ctx):
        name = t.val.lower()
        scope = ctx['scope']
        if name.startswith('@@'):
            m = {'@@identity': 'last_insert_rowid()', '@@error': '0', '@@spid': '51', '@@rowcount': str(self.rowcount),
                 '@@trancount': str(self.trancount), '@@version': "'Microsoft SQL Server stand-in'",
                 '@@servername': "'STANDIN'", '@@fetch_status': '-1'}
            return Tok('raw', m.get(name, 'NULL'))
        if name in scope.tables:
            return Tok('raw', 'temp."%s"' % scope.tables[name])
        if name not in scope.vars:
            raise TSqlError(137, 'Must declare the scalar variable "%s".' % t.val)
        pname = 'v_' + re.sub(r'\W', '_', name[1:])
        v, typ = scope.vars[name]
        ctx['params'][pname] = v
        r = Tok('raw', ':' + pname)
        r.kind = 'param'
        r.var = t.val
        r.is_text = is_text_type(typ) or (typ is None and isinstance(v, str))
        return r

    def args_of(self, group, ctx):
        return [self.level(a, ctx) for a in split_commas(group)] if group else []

    def call(self, name_tok, group, ctx, out):
        """Function call rewrite. Returns replacement items or None to leave the name alone."""
        parts = name_tok.val if name_tok.kind == 'qname' else [name_tok.val]
        fname = parts[-1]
        up = fname.upper()
        schema_given = len(parts) > 1
        self.refresh_functions()
        user = self.functions.get(fname.lower())
        if user is not None:
            return self.call_user(user, group, ctx, out)
        if schema_given or name_tok.kind == 'qid':
            return None
        if up in ('TOP',):
            return None
        prev = out[-1] if out else None
        if is_id(prev, 'INTO', 'TABLE', 'EXISTS', 'IN', 'AS'):
            return None

        fn = call_items

        def lit(s):
            return [Tok('str', s)]
        if up == 'ISNULL':
            args = self.args_of(group, ctx)
            return fn('IFNULL', args, any(self.is_text_unit(a, ctx) for a in args))
        if up in ('GETDATE', 'SYSDATETIME', 'GETUTCDATE'):
            return fn('tsql_getdate', [])
        if up in ('DATEADD', 'DATEDIFF', 'DATEPART', 'DATENAME'):
            raw = split_commas(group)
            args = [lit(raw[0][0].val)] + [self.level(a, ctx) for a in raw[1:]]
            return fn('tsql_' + up.lower(), args, up == 'DATENAME')
        if up in ('YEAR', 'MONTH', 'DAY'):
            return fn('tsql_datepart', [lit(up.lower())] + self.args_of(group, ctx))
        if up == 'CONVERT':
            raw = split_commas(group)
            typ = render(raw[0]).replace(' ', '').upper()
            args = [lit(typ)] + [self.level(a, ctx) for a in raw[1:]]
            return fn('tsql_convert', args, is_text_type(typ))
        if up == 'CAST':
            j = max(k for k, x in enumerate(group) if is_id(x, 'AS'))
            typ = render(group[j + 1:]).replace(' ', '').upper()
            return fn('tsql_convert', [lit(typ), self.level(Group(group[:j]), ctx)], is_text_type(typ))
        simple = {'LEN': 'tsql_len', 'LEFT': 'tsql_left', 'RIGHT': 'tsql_right', 'SUBSTRING': 'substr',
                  'CHARINDEX': 'tsql_charindex', 'NEWID': 'tsql_newid', 'FLOOR': 'tsql_floor', 'CEILING': 'tsql_ceiling',
                  'POWER': 'tsql_power', 'REPLICATE': 'tsql_replicate', 'SPACE': 'tsql_space', 'ISNUMERIC': 'tsql_isnumeric',
                  'COUNT_BIG': 'count', 'IIF': 'iif', 'LTRIM': 'ltrim', 'RTRIM': 'rtrim', 'UPPER': 'upper', 'LOWER': 'lower',
                  'REPLACE': 'replace', 'QUOTENAME': 'tsql_quotename'}
        if up in simple:
            return fn(simple[up], self.args_of(group, ctx), up in BUILTIN_TEXT)
        if up == 'SCOPE_IDENTITY':
            return [Tok('raw', 'last_insert_rowid()')]
        if up == 'DB_NAME':
            return lit(self.catalog)
        if up in ('SUSER_SNAME', 'USER_NAME', 'SUSER_NAME', 'HOST_NAME', 'APP_NAME'):
            return lit('sa')
        if up == 'OBJECT_ID':
            raw = split_commas(group)
            v = self.eval_expr(flatten(raw[0]), ctx['scope'])
            return [Tok('raw', str(self.object_id(str(v))) if self.object_id(str(v)) else 'NULL')]
        return None

    def object_id(self, name):
        parts = [p.strip('[]"') for p in name.split('.')]
        obj = parts[-1]
        if obj.startswith('#'):
            r = self.db.execute("SELECT 1 FROM temp.sqlite_master WHERE name=? COLLATE NOCASE", (obj,)).fetchone()
            return obj_id(obj) if r else None
        sch = 'main'
        if len(parts) >= 3 and parts[0] and parts[0].lower() != self.catalog.lower():
            try:
                sch = self.attach(parts[0])
            except TSqlError:
                return None
        r = self.db.execute('SELECT 1 FROM "%s".sqlite_master WHERE type IN (\'table\',\'view\') AND name=? COLLATE NOCASE' % sch, (obj,)).fetchone()
        if not r:
            r = self.db.execute('SELECT 1 FROM "%s".__objects WHERE name=?' % sch, (obj,)).fetchone()
        return obj_id(obj) if r else None

    def call_user(self, obj, group, ctx, out):
        kind = obj['kind']
        if kind == 'FN':
            return call_items('ufn_' + obj['name'].lower(), self.args_of(group, ctx), is_text_type(obj['rettype']))
        raw_args = split_commas(group) if group else []
        if kind == 'IF':
            # inline table-valued: substitute parameters into the body
            mapping = {}
            for (pname, typ, default, _), a in zip(obj['params'], raw_args):
                mapping[pname.lower()] = Group(a)
            body = [mapping.get(t.val.lower(), t) if (not isinstance(t, Group) and t.kind == 'var') else t
                    for t in qualify(obj['body_toks'])]
            sub = Group(self.level(build_tree(flatten(body)), ctx))
            return [sub]
        # multi-statement table-valued: run it now, read its table
        vals = []
        for a in raw_args:
            sql = render(self.level(a, ctx))
            vals.append(unwrap(self.db.execute('SELECT ' + sql, ctx['params']).fetchone()[0]))
        tname = self.call_function(obj, vals)
        self.cleanup.append(tname)
        return [Tok('raw', 'temp."%s"' % tname)]

    def is_text_unit(self, items, ctx):
        if not items:
            return False
        it = items[0]
        if isinstance(it, Group):
            return any(not isinstance(x, Group) and x.val == '||' for x in it) or self.is_text_unit(list(it), ctx)
        if it.kind == 'str' or it.is_text:
            return True
        if it.kind == 'raw' and it.val.startswith('"') and len(items) == 1:
            return it.val.split('.')[-1].strip('"').lower() in self.text_columns()
        if it.kind in ('id', 'qid') and len(items) == 1 and (it.kind == 'qid' or it.up not in KEYWORDS):
            return it.val.lower() in self.text_columns()
        if is_id(it, 'CASE'):
            return any(is_id(items[j], 'THEN', 'ELSE') and j + 1 < len(items) and not isinstance(items[j + 1], Group)
                       and items[j + 1].kind == 'str' for j in range(len(items) - 1) if not isinstance(items[j], Group))
        return False

    def concat_pass(self, out, ctx):
        plus = [j for j, x in enumerate(out) if not isinstance(x, Group) and x.kind == 'op' and x.val == '+']
        if not plus:
            return
        # operand units: walk left to right, grouping CASE..END and name(args)
        units, j = [], 0
        while j < len(out):
            x = out[j]
            if is_id(x, 'CASE'):
                d, k = 0, j
                while k < len(out):
                    if is_id(out[k], 'CASE'):
                        d += 1
                    elif is_id(out[k], 'END'):
                        d -= 1
                        if d == 0:
                            break
                    k += 1
                units.append((j, k + 1))
                j = k + 1
            elif not isinstance(x, Group) and x.kind in ('raw', 'id', 'qid') and j + 1 < len(out) and isinstance(out[j + 1], Group) and not (x.kind == 'id' and x.up in KEYWORDS):
                units.append((j, j + 2))
                j += 2
            else:
                units.append((j, j + 1))
                j += 1
        # chains: unit (+ unit)*
        chain, ops = [], []
        for idx, (a, b) in enumerate(units + [(len(out), len(out))]):
            x = out[a] if a < len(out) else None
            is_plus = x is not None and not isinstance(x, Group) and x.kind == 'op' and x.val == '+' and b == a + 1
            if is_plus and chain:
                ops.append(a)
                continue
            if chain and ops and len(chain) == len(ops) and a < len(out):
                chain.append((a, b))
                continue
            if ops and any(self.is_text_unit(out[s:e], ctx) for s, e in chain):
                for o in ops:
                    out[o] = Tok('op', '||')
            chain, ops = ([(a, b)] if a < len(out) else []), []
            if is_plus:
                chain = []

    def select_pass(self, out, ctx, top):
        sels = [j for j, x in enumerate(out) if is_id(x, 'SELECT')]
        for s in reversed(sels):
            j = s + 1
            while j < len(out) and is_id(out[j], 'DISTINCT', 'ALL'):
                j += 1
            limit = None
            if j < len(out) and is_id(out[j], 'TOP'):
                expr = out[j + 1]
                limit = [expr]
                del out[j:j + 2]
                while j < len(out) and is_id(out[j], 'PERCENT', 'WITH', 'TIES'):
                    del out[j]
            # select list
            end = j
            while end < len(out) and not is_id(out[end], *SEL_END) and not is_p(out[end], ';'):
                end += 1
            items = split_commas(out[j:end])
            new = []
            for item in items:
                if len(item) > 2 and not isinstance(item[0], Group) and not isinstance(item[1], Group) and item[1].kind == 'op' and item[1].val == '=':
                    if item[0].kind == 'param' and top:
                        ctx['assign'].append(item[0].var)
                        item = item[2:]
                    elif item[0].kind in ('id', 'qid') and not (item[0].kind == 'id' and item[0].up in KEYWORDS):
                        item = item[2:] + [Tok('id', 'AS'), Tok('qid', item[0].val)]
                if top and unnamed_item(item):
                    item = item + [Tok('id', 'AS'), Tok('qid', '')]
                if new:
                    new.append(Tok('punct', ','))
                new.extend(item)
            out[j:end] = new
            if limit:
                k = j + len(new)
                while k < len(out) and not is_id(out[k], 'UNION', 'EXCEPT', 'INTERSECT') and not is_p(out[k], ';'):
                    k += 1
                out[k:k] = [Tok('id', 'LIMIT')] + limit


def qualify(toks):
    """Merges a.b.c / a..b / a.* name sequences into one 'qname' token."""
    out, i, n = [], 0, len(toks)
    while i < n:
        t = toks[i]
        if t.kind in ('id', 'qid') and i + 1 < n and is_p(toks[i + 1], '.'):
            parts = [t.val]
            j = i + 1
            while j < n and is_p(toks[j], '.'):
                nx = toks[j + 1] if j + 1 < n else None
                if nx is not None and nx.kind in ('id', 'qid'):
                    parts.append(nx.val)
                    j += 2
                elif nx is not None and is_p(nx, '.'):
                    parts.append('')
                    j += 1
                elif nx is not None and nx.kind == 'op' and nx.val == '*':
                    parts.append('*')
                    j += 2
                else:
                    break
            q = Tok('qname', parts)
            out.append(q)
            i = j
        else:
            out.append(t)
            i += 1
    return out


# ------------------------------------------------------------------ object definitions

_obj_cache = {}


def parse_params(items):
    """@p type [= default] [OUTPUT] list -> [(name, type, default_tokens, output)]."""
    res = []
    for part in split_commas(items):
        if not part:
            continue
        name = part[0].val
        rest = part[1:]
        if rest and is_id(rest[0], 'AS'):
            rest = rest[1:]
        out = False
        while rest and is_id(rest[-1], 'OUTPUT', 'OUT', 'READONLY'):
            out = out or rest[-1].up != 'READONLY'
            rest = rest[:-1]
        eq = next((k for k, t in enumerate(rest) if not isinstance(t, Group) and is_p(t, '=')), None)
        typ = norm_type(rest[:eq] if eq is not None else rest)[1]
        default = flatten(rest[eq + 1:]) if eq is not None else None
        res.append((name, typ, default, out))
    return res


def parse_object(text, enabled):
    key = text
    if key in _obj_cache:
        return _obj_cache[key]
    toks = tokenize(text)
    i = 1
    if is_id(toks[1], 'OR'):
        i = 3
    kind = toks[i].up
    q = qualify(toks[i + 1:])
    name_tok = q[0]
    name = name_tok.val[-1] if name_tok.kind == 'qname' else name_tok.val
    rest = q[1:]
    obj = {'name': name}
    if kind == 'FUNCTION':
        tree = build_tree(rest)
        params = parse_params(tree[0])
        k = 1
        assert is_id(tree[k], 'RETURNS')
        k += 1
        if tree[k].kind == 'var':
            var = tree[k].val
            coldefs = tree[k + 2]
            k += 3
            obj.update(kind='TF', rettable=(var, coldefs))
        elif is_id(tree[k], 'TABLE'):
            obj.update(kind='IF')
            k += 1
        else:
            typ = [tree[k]]
            if k + 1 < len(tree) and isinstance(tree[k + 1], Group):
                typ.append(tree[k + 1])
                k += 1
            k += 1
            obj.update(kind='FN', rettype=norm_type(typ)[1])
        while k < len(tree) and not is_id(tree[k], 'AS', 'BEGIN', 'RETURN'):
            k += 1
        if is_id(tree[k], 'AS'):
            k += 1
        body = flatten(tree[k:])
        if obj['kind'] == 'IF':
            # RETURN ( select ) | RETURN select
            b = body[1:]
            if b and is_p(b[0], '(') and is_p(b[-1], ')'):
                b = b[1:-1]
            obj['body_toks'] = b
        else:
            obj['body'] = Parser(body).parse_all()
        obj['params'] = params
    elif kind in ('PROCEDURE', 'PROC'):
        tree = build_tree(rest)
        k = next(j for j, t in enumerate(tree) if is_id(t, 'AS'))
        ptoks = tree[:k]
        if len(ptoks) == 1 and isinstance(ptoks[0], Group):
            ptoks = ptoks[0]
        while ptoks and is_id(ptoks[-1], 'RECOMPILE', 'ENCRYPTION', 'WITH') or (ptoks and is_p(ptoks[-1], ',') and False):
            ptoks = ptoks[:-1]
        obj.update(kind='P', params=parse_params(ptoks), body=Parser(flatten(tree[k + 1:])).parse_all())
    elif kind == 'TRIGGER':
        on = next(j for j, t in enumerate(rest) if is_id(t, 'ON'))
        table_tok = rest[on + 1]
        table = table_tok.val[-1] if table_tok.kind == 'qname' else table_tok.val
        k = next(j for j, t in enumerate(rest) if is_id(t, 'AS'))
        hdr = [t.up for t in rest[on + 2:k] if t.kind == 'id']
        obj.update(kind='TR', table=table, events=[e for e in ('INSERT', 'UPDATE', 'DELETE') if e in hdr],
                   instead='INSTEAD' in hdr, body_toks=rest[k + 1:])
    else:
        raise TSqlError(102, "Incorrect syntax near '%s'." % kind)
    _obj_cache[key] = obj
    return obj
