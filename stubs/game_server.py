# Stand-in for the game's server: answers each device the diamonds owed to it, once.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

owed = dict(arg.rsplit("=", 1) for arg in sys.argv[2:])


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        did = parse_qs(urlparse(self.path).query).get("did", [""])[0]
        self.send_response(200)
        self.end_headers()
        self.wfile.write(owed.pop(did, "0").encode())


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
