#!/usr/bin/env python3
# Stand-in for the program's update server: serves /wifi/ver.txt with the version it is given,
# listening on 127.0.0.1. The program reaches it as its proxy (http_proxy=http://127.0.0.1:PORT).
# Usage: update-server.py PORT VERSION
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        # Through a proxy the path is the whole URL, http://updates.example/wifi/ver.txt.
        if not self.path.endswith("/wifi/ver.txt"):
            self.send_error(404)
            return
        body = sys.argv[2].encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
