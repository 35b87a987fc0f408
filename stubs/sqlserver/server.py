# SQL Server stand-in: speaks TDS 7.4 on 127.0.0.1 and keeps each catalog in a SQLite file.
import argparse
import datetime
import os
import re
import socket
import sqlite3
import struct
import sys
import threading
import traceback

sys.dont_write_bytecode = True
sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import tds  # noqa: E402
import tsql  # noqa: E402
import tsqlfuncs as F  # noqa: E402

HERE = os.path.dirname(os.path.abspath(__file__))
REPO = os.path.dirname(os.path.dirname(HERE))
INT_RANGE = {'int1': (0, 255), 'int2': (-32768, 32767), 'int4': (-2 ** 31, 2 ** 31 - 1)}


def view_kinds(session, sql, params):
    """Declared types of the result columns, read from a temporary view of the query."""
    try:
        body = re.sub(r':v_\w+', 'NULL', sql)
        session.db.execute('DROP VIEW IF EXISTS temp."__types"')
        session.db.execute('CREATE TEMP VIEW "__types" AS ' + body)
        info = session.db.execute('PRAGMA temp.table_info("__types")').fetchall()
        session.db.execute('DROP VIEW temp."__types"')
        return [tsql.decl_kind(tsql.unwrap(r[2])) for r in info]
    except sqlite3.Error:
        return None


def column_kinds(session, names, rows, query):
    cols = []
    decl = None
    for i, name in enumerate(names):
        kind, scale = None, 0
        plain = []
        for r in rows:
            v = r[i]
            if isinstance(v, tsql.TV):
                if kind is None:
                    kind, scale = v.k, v.s
                plain.append(v.v)
            elif v is not None:
                plain.append(v)
        if kind is None:
            if not plain:
                if decl is None:
                    decl = view_kinds(session, *query) or []
                kind, scale = decl[i] if i < len(decl) and decl[i][0] else ('int4' if rows else 'nvarchar', 0)
                if kind is None:
                    kind = 'nvarchar'
            elif all(isinstance(v, int) for v in plain):
                kind = 'int4'
            elif all(isinstance(v, (int, float)) for v in plain):
                kind = 'float'
            elif all(isinstance(v, bytes) for v in plain):
                kind = 'varbinary'
            elif all(isinstance(v, str) and F.CANON_RE.match(v) for v in plain):
                kind = 'datetime'
            else:
                kind = 'nvarchar'
        if kind in INT_RANGE and any(isinstance(v, int) and not INT_RANGE[kind][0] <= v <= INT_RANGE[kind][1] for v in plain):
            kind = 'int8'
        if kind == 'nvarchar' and any(len(str(v)) > 4000 for v in plain):
            kind = 'nvarcharmax'
        cols.append((name, kind, scale))
    return cols


def to_kind(v, kind):
    v = tsql.unwrap(v)
    if v is None:
        return None
    try:
        if kind in ('int1', 'int2', 'int4', 'int8', 'bit'):
            return int(float(v)) if isinstance(v, str) else int(v)
        if kind in ('float', 'money', 'decimal'):
            return float(v)
        if kind == 'datetime':
            return F.parse_dt(v)
        if kind == 'guid':
            return str(v)
        if kind == 'varbinary':
            return v if isinstance(v, bytes) else str(v).encode('utf-16-le')
        if kind in ('nvarchar', 'nvarcharmax'):
            if isinstance(v, bytes):
                return v.decode('utf-8', 'replace')
            return F._num_str(v)
    except (ValueError, TypeError):
        return None
    return v


class Client(threading.Thread):
    tran_counter = 0

    def __init__(self, sock, catalogs):
        threading.Thread.__init__(self, daemon=True)
        self.conn = tds.Connection(sock)
        self.cats = catalogs
        self.session = None
        self.tran_desc = b'\x00' * 8

    def run(self):
        try:
            while True:
                ptype, status, data = self.conn.read_message()
                if status & 0x08 and self.session is not None:   # reset connection
                    if self.session.db.in_transaction:
                        self.session.db.execute('ROLLBACK')
                    self.session.trancount = 0
                    self.session.nocount = False
                if ptype == tds.PRELOGIN:
                    self.conn.send_message(4, tds.prelogin_response())
                elif ptype == tds.LOGIN7:
                    self.login(data)
                elif ptype == tds.SQLBATCH:
                    self.batch(data)
                elif ptype == tds.RPC:
                    self.rpc(data)
                elif ptype == tds.TRANSMGR:
                    self.transmgr(data)
                elif ptype == tds.ATTENTION:
                    self.conn.send_message(4, tds.tok_done(tds.DONE_ATTN))
        except (EOFError, ConnectionError, OSError):
            pass
        except Exception:
            traceback.print_exc()
        finally:
            if self.session is not None:
                self.session.close()
            try:
                self.conn.sock.close()
            except OSError:
                pass

    def login(self, data):
        info = tds.parse_login7(data)
        catalog = info['database'] or 'master'
        try:
            path = self.cats.ensure(catalog)
        except Exception as e:
            traceback.print_exc()
            path = None
        if path is None:
            msg = 'Cannot open database "%s" requested by the login. The login failed.' % catalog
            self.conn.send_message(4, tds.tok_error(4060, msg, 11) + tds.tok_done(tds.DONE_ERROR))
            return
        self.session = tsql.Session(self.cats, os.path.basename(path)[:-3], path)
        size = info['packet_size'] if 512 <= info['packet_size'] <= 32767 else 4096
        out = tds.tok_envchange(1, self.session.catalog, 'master')
        out += tds.tok_info(5701, "Changed database context to '%s'." % self.session.catalog)
        out += tds.tok_envchange(7, tds.COLLATION, b'')
        out += tds.tok_loginack()
        out += tds.tok_envchange(4, str(size), '4096')
        out += tds.tok_done()
        self.conn.send_message(4, out)
        self.conn.packet_size = size

    def format_events(self, events, inproc):
        out = []
        token = 0xFF if inproc else 0xFD
        for ev in events:
            if ev[0] == 'rows':
                _, names, rows, query = ev
                cols = column_kinds(self.session, names, rows, query)
                out.append(tds.tok_colmetadata(cols))
                kinds = [c[1] for c in cols]
                for r in rows:
                    out.append(tds.tok_row(cols, [to_kind(v, k) for v, k in zip(r, kinds)]))
            elif ev[0] == 'count':
                out.append(tds.tok_done(tds.DONE_MORE | tds.DONE_COUNT, ev[1], ev[2], token))
            elif ev[0] == 'env':
                out.append(self.env_token(ev[1], ev[2]))
        return out

    def env_token(self, what, value):
        if what == 'database':
            return tds.tok_envchange(1, value, '')
        if what == 'begin':
            Client.tran_counter += 1
            self.tran_desc = struct.pack('<Q', Client.tran_counter)
            return tds.tok_envchange(8, self.tran_desc, b'')
        old, self.tran_desc = self.tran_desc, b'\x00' * 8
        return tds.tok_envchange(9 if what == 'commit' else 10, b'', old)

    def run_and_reply(self, fn, inproc):
        s = self.session
        err = None
        try:
            fn()
        except tsql.TSqlError as e:
            err = e
        except tsql.ReturnSignal:
            pass
        except Exception as e:
            traceback.print_exc()
            err = tsql.TSqlError(50000, '%s: %s' % (type(e).__name__, e))
        out = self.format_events(s.events, inproc)
        if err is not None:
            out.append(tds.tok_error(err.number, err.msg, err.severity))
        s.events = []
        return out, err

    def batch(self, data):
        text = tds.skip_all_headers(data).decode('utf-16-le')
        out, err = self.run_and_reply(lambda: self.session.run_batch(text), False)
        out.append(tds.tok_done(tds.DONE_ERROR if err else 0))
        self.conn.send_message(4, b''.join(out))

    def rpc(self, data):
        try:
            calls = tds.parse_rpc(data)
        except Exception as e:
            traceback.print_exc()
            self.conn.send_message(4, tds.tok_error(8009, 'Bad RPC request: %s' % e) + tds.tok_done(tds.DONE_ERROR))
            return
        out = []
        for name, params in calls:
            s = self.session
            s.events = []
            status = [0]

            def go():
                if name.lower() == 'sp_executesql':
                    sql = params[0][1] or ''
                    p = {n: (self.param_value(v), t) for n, v, t, _ in params[2:]}
                    s.run_batch(sql, p)
                else:
                    args = [(n or None, self.param_value(v), None) for n, v, t, _ in params]
                    pname = name.split('.')[-1].strip('[]')
                    s.events = []
                    status[0] = s.call_proc(pname, args)
            part, err = self.run_and_reply(go, True)
            out.extend(part)
            if err is None:
                out.append(tds.tok_returnstatus(status[0]))
            out.append(tds.tok_done(tds.DONE_ERROR if err else 0, 0xE0, 0, 0xFE))
        self.conn.send_message(4, b''.join(out))

    @staticmethod
    def param_value(v):
        if isinstance(v, datetime.datetime):
            return F.fmt_dt(v)
        return v

    def transmgr(self, data):
        kind = tds.parse_transmgr(data)
        s = self.session
        s.events = []
        try:
            if kind == 5:
                s.tran('BEGIN')
            elif kind == 7:
                s.trancount = min(s.trancount, 1)
                s.tran('COMMIT')
            elif kind == 8:
                s.tran('ROLLBACK')
            out = self.format_events(s.events, False)
            if kind in (7, 8) and not out:
                out.append(self.env_token('commit' if kind == 7 else 'rollback', None))
            out.append(tds.tok_done())
        except Exception as e:
            out = [tds.tok_error(50000, str(e)), tds.tok_done(tds.DONE_ERROR)]
        s.events = []
        self.conn.send_message(4, b''.join(out))


def main():
    ap = argparse.ArgumentParser(description='SQL Server stand-in (TDS 7.4 over SQLite)')
    ap.add_argument('--port', type=int, default=int(os.environ.get('SQLSTANDIN_PORT', '1433')))
    ap.add_argument('--host', default='127.0.0.1')
    ap.add_argument('--data', default=os.environ.get('SQLSTANDIN_DATA', os.path.join(HERE, 'data')))
    a = ap.parse_args()
    cats = tsql.Catalogs(a.data, REPO)
    srv = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind((a.host, a.port))
    srv.listen(64)
    print('SQL Server stand-in on %s:%d, data in %s' % (a.host, a.port, cats.data_dir), flush=True)
    while True:
        sock, _ = srv.accept()
        sock.setsockopt(socket.IPPROTO_TCP, socket.TCP_NODELAY, 1)
        Client(sock, cats).start()


if __name__ == '__main__':
    main()
