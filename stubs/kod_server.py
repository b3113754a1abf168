#!/usr/bin/env python3
"""Stand-in for the Kingdom of Death game server, which is not rebuilt here: a plain
SOAP 1.1 service (as basicHttpBinding speaks it) on 127.0.0.1 for IKoDService, with
accounts in memory. Register prints a verification link in place of the email."""
import argparse, secrets, urllib.parse, xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

parser = argparse.ArgumentParser()
parser.add_argument("--port", type=int, default=8733)
parser.add_argument("--latest", default="0.09")
parser.add_argument("--account", action="append", default=[], help="EMAIL:PASSWORD of a verified account")
parser.add_argument("--download", help="file served as /download/kingdomofdeath.exe")
args = parser.parse_args()
accounts = {}  # email -> [password, verified]
for account in args.account:
    email, password = account.split(":", 1)
    accounts[email] = [password, True]


def login(email, password):
    if email not in accounts:
        return "1"
    if accounts[email][0] != password:
        return "2"
    if not accounts[email][1]:
        return "5"
    return secrets.token_hex(16)


def register(email, password):
    if email in accounts:
        return "1"
    accounts[email] = [password, False]
    query = urllib.parse.urlencode({"email": email})
    print(f"verification link for {email}: http://localhost:{args.port}/verify?{query}", flush=True)
    return "5"


operations = {"GetLatestVersion": lambda: args.latest, "Login": login, "Register": register}


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, body, content_type="text/plain"):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        envelope = ET.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
        call = envelope.find("{http://schemas.xmlsoap.org/soap/envelope/}Body")[0]
        name = call.tag.split("}")[1]
        result = operations[name](**{p.tag.split("}")[1]: p.text or "" for p in call})
        print(f"{name} {[p.text for p in call]} -> {result}", flush=True)
        self.reply(200, (
            '<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body>'
            f'<{name}Response xmlns="http://tempuri.org/"><{name}Result>{escape(result)}</{name}Result>'
            f"</{name}Response></s:Body></s:Envelope>").encode(), "text/xml; charset=utf-8")

    def do_GET(self):
        url = urllib.parse.urlparse(self.path)
        email = urllib.parse.parse_qs(url.query).get("email", [""])[0]
        if url.path == "/verify" and email in accounts:
            accounts[email][1] = True
            self.reply(200, f"{email} is verified\n".encode())
        elif url.path == "/download/kingdomofdeath.exe" and args.download:
            with open(args.download, "rb") as f:
                self.reply(200, f.read(), "application/octet-stream")
        else:
            self.reply(404, b"not found\n")


ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
