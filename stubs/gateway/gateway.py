#!/usr/bin/env python3
"""Stand-in for the gym's gateway API (not the real service): an HTTPS server on localhost that holds
members and staff in memory, loaded at start from a JSON data file, and answers the two calls the admin
program makes:
  GET /api/user/fingerprint/?user_type=client|staff   members (user_type.name "Cliente") or staff; all without it
  PUT /api/user/fingerprint/{uuid}/                   stores the fields sent (base64_fingerprint required) on that user
Every request needs the header Authorization equal to the key given at start.

  python3 gateway.py [--port 8443] [--key clave-demo] [--data users.json]    (port 0 takes a free port)
The certificate comes from make-cert.sh beside this file.
"""
import argparse, datetime, json, os, ssl
from http.server import HTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlparse, parse_qs

here = os.path.dirname(os.path.abspath(__file__))
parser = argparse.ArgumentParser()
parser.add_argument("--port", type=int, default=8443)
parser.add_argument("--key", default="clave-demo")
parser.add_argument("--data", default=os.path.join(here, "users.json"))
args = parser.parse_args()
with open(args.data, encoding="utf-8") as f:
    users = json.load(f)

PREFIX = "/api/user/fingerprint/"


class Handler(BaseHTTPRequestHandler):
    def log_message(self, format, *args):
        pass

    def answer(self, status, body):
        data = json.dumps(body, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def authorized(self):
        if self.headers.get("Authorization") == args.key:
            return True
        self.answer(401, {"detail": "invalid api key"})
        return False

    def do_GET(self):
        url = urlparse(self.path)
        if url.path != PREFIX:
            return self.answer(404, {"detail": "not found"})
        if not self.authorized():
            return
        kind = parse_qs(url.query).get("user_type", [""])[0]
        now = datetime.datetime.now().strftime("%Y-%m-%d %H:%M")
        chosen = [dict(u, current_date=now) for u in users
                  if not kind or (u["user_type"]["name"] == "Cliente") == (kind == "client")]
        self.answer(200, chosen)

    def do_PUT(self):
        path = urlparse(self.path).path
        if not path.startswith(PREFIX) or path == PREFIX:
            return self.answer(404, {"detail": "not found"})
        if not self.authorized():
            return
        uuid = path[len(PREFIX):].strip("/")
        user = next((u for u in users if u["uuid"] == uuid), None)
        if user is None:
            return self.answer(404, {"detail": "user not found"})
        try:
            body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        except ValueError:
            body = {}
        if not body.get("base64_fingerprint"):
            return self.answer(400, {"detail": "base64_fingerprint is required"})
        user.update(body)
        self.answer(200, user)


server = HTTPServer(("localhost", args.port), Handler)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(os.path.join(here, "certs", "server.pem"), os.path.join(here, "certs", "server.key"))
server.socket = context.wrap_socket(server.socket, server_side=True)
print("listening on https://localhost:%d" % server.server_address[1], flush=True)
server.serve_forever()
