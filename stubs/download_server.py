#!/usr/bin/env python3
"""Stand-in for the download server that the setup wizard asks (frmMain.m_serverlist).

A small HTTP server on 127.0.0.1 that takes proxy-style requests (absolute URL in the request
line) for download.server1/2/3.example: point http_proxy (or WebRequest.DefaultWebProxy) at it.

  products.php?mode=ping           HTML body holding "Ping Inet"
  products.php?mode=getsetupspath  HTML body naming the setups folder ("setups/")
  any other path                   that file below the data folder, 404 when absent

Usage: download_server.py [--port N] [--data DIR] [--down server1,server3]
The port in use is printed on the first line of standard output ("port N").
"""
import argparse
import http.server
import os
import posixpath
import sys
import urllib.parse

HOSTS = ("download.server1.example", "download.server2.example", "download.server3.example")
SETUPS = "setups/"


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        if host not in HOSTS or host.split(".")[1] in self.server.down:
            return self.send_error(502, "host unreachable")
        if url.path == "/products.php":
            mode = urllib.parse.parse_qs(url.query).get("mode", [""])[0]
            if mode == "ping":
                return self.reply(b"<html><body>\nPing Inet\n</body></html>")
            if mode == "getsetupspath":
                return self.reply(("<html><body>\n" + SETUPS + "\n</body></html>").encode())
            return self.send_error(404)
        rel = posixpath.normpath(urllib.parse.unquote(url.path)).lstrip("/")
        file = os.path.join(self.server.data, *rel.split("/"))
        if rel.startswith("..") or not os.path.isfile(file):
            return self.send_error(404)
        with open(file, "rb") as f:
            self.reply(f.read())

    def reply(self, body):
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=0)
    parser.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "data"))
    parser.add_argument("--down", default="", help="hosts that do not answer, e.g. server1,server2")
    args = parser.parse_args()
    server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.data = os.path.abspath(args.data)
    server.down = set(h for h in args.down.split(",") if h)
    print("port", server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
