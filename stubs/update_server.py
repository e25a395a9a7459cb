#!/usr/bin/env python3
"""Stand-in for the maker's update server, which cannot be reached here. It answers every GET
with the XML file that the program's update check reads: elements version and message. The
program names the server by its address, so point it here as its web proxy:
http_proxy=http://127.0.0.1:PORT (Mono's web requests follow it).

    python3 stubs/update_server.py VERSION [MESSAGE] [PORT]

PORT 0 (the default) takes a free port; the port is printed once the server listens."""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape

version = sys.argv[1]
message = sys.argv[2] if len(sys.argv) > 2 else ""
port = int(sys.argv[3]) if len(sys.argv) > 3 else 0


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        body = ("<?xml version=\"1.0\"?>\n<update><version>%s</version><message>%s</message></update>\n"
                % (escape(version), escape(message))).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = HTTPServer(("127.0.0.1", port), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
