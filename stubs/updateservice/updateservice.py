#!/usr/bin/env python3
# Stand-in for the licence and update web service (Service.asmx) that FenleTro's AldaraUpdateWebService calls; it ALWAYS refuses.
"""SOAP 1.1 stand-in on 127.0.0.1, reached by the program through http_proxy.

Mono's web client sends the full URL in the request line when http_proxy is set, so any
host and path are accepted; the operation is chosen by the SOAPAction header. The answers
never grant a licence: IsAlive is true, GetUniqueValue is status 0 with modules 0000 and an
update-entitlement date in the past, GetApplicationUpdateInfo and GetFile return nothing.

    python3 stubs/updateservice/updateservice.py [port]      (default 3891)
    http_proxy=http://127.0.0.1:3891 mono FenleTro.exe
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape

NS = "http://tempuri.org/"

# Status 0 (refused) ; id 0 ; code 0 ; update entitlement ended 1900-01-01 ; modules 0000.
REFUSAL = "0;0;0;19000101;0000"

ANSWERS = {
    "IsAlive": "<IsAliveResult>true</IsAliveResult>",
    "GetUniqueValue": "<GetUniqueValueResult>%s</GetUniqueValueResult>" % escape(REFUSAL),
    "GetApplicationUpdateInfo": "",  # no update information (null)
    "GetFile": "",                   # no file (null)
    "GetCustomer": "<GetCustomerResult></GetCustomerResult>",
}

ENVELOPE = ('<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" '
            'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" '
            'xmlns:xsd="http://www.w3.org/2001/XMLSchema">'
            '<soap:Body>%s</soap:Body></soap:Envelope>')


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def _send(self, code, body):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        if length:
            self.rfile.read(length)
        action = (self.headers.get("SOAPAction") or "").strip().strip('"')
        name = action.rsplit("/", 1)[-1]
        if name in ANSWERS:
            body = '<%sResponse xmlns="%s">%s</%sResponse>' % (name, NS, ANSWERS[name], name)
            self._send(200, ENVELOPE % body)
        else:
            fault = ('<soap:Fault><faultcode>soap:Client</faultcode>'
                     '<faultstring>Unknown operation: %s</faultstring></soap:Fault>' % escape(name))
            self._send(500, ENVELOPE % fault)

    def do_GET(self):
        self._send(404, ENVELOPE % "")

    def log_message(self, fmt, *args):
        sys.stderr.write("updateservice: %s %s\n" % (self.headers.get("SOAPAction", "-") if hasattr(self, "headers") else "-", fmt % args))


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 3891
    server = HTTPServer(("127.0.0.1", port), Handler)
    sys.stderr.write("updateservice: listening on 127.0.0.1:%d\n" % port)
    server.serve_forever()


if __name__ == "__main__":
    main()
