#!/usr/bin/env python3
"""Stand-in for the declaration server that 001's TaxSBCS (through 003's WebClientControl) sends
declaration packages to and fetches feedback files from, for 008's frmSBSC (申报上传) and frmSBXZ
(反馈下载). The client finds it at SysPerm.db's soft config URL_Host (host:port).

    python3 stubs/declaration_server.py FOLDER PORT      (listens on 127.0.0.1 only; PORT 0 = any free)

It prints "listening on http://127.0.0.1:PORT/" once ready. Its folder holds:
  upload/         where every uploaded package is stored, under its own name
  new/, old/      the feedback files of the new and the old format
Requests (plain HTTP, names URL-encoded):
  PUT  /upload/NAME        the body is the package; stored as upload/NAME
  GET  /list/new|old       the feedback file names of that format, one a line
  GET  /download/new|old/NAME   the feedback file
It answers and logs as stubs/update_service.py does (it imports that file from its own folder).
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

import update_service  # the update-service stand-in beside this file: its reply and request log serve here too

ROOT = "."
FORMATS = ("new", "old")
TEXT = "text/plain; charset=utf-8"


def local(*parts):
    """The path under ROOT, or None when a name would leave its folder."""
    folder = os.path.realpath(os.path.join(ROOT, *parts[:-1]))
    path = os.path.realpath(os.path.join(folder, parts[-1]))
    return path if parts[-1] and os.path.dirname(path) == folder else None


class Handler(BaseHTTPRequestHandler):
    reply = update_service.Handler.reply
    log_message = update_service.Handler.log_message

    def parts(self):
        return [unquote(p) for p in urlsplit(self.path).path.strip("/").split("/")]

    def do_PUT(self):
        parts = self.parts()
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        path = local("upload", parts[1]) if len(parts) == 2 and parts[0] == "upload" else None
        if path is None:
            return self.reply(404, "not found", TEXT)
        os.makedirs(os.path.dirname(path), exist_ok=True)
        with open(path, "wb") as f:
            f.write(body)
        self.reply(200, "ok", TEXT)

    def do_GET(self):
        parts = self.parts()
        if len(parts) == 2 and parts[0] == "list" and parts[1] in FORMATS:
            folder = os.path.join(ROOT, parts[1])
            names = sorted(n for n in os.listdir(folder) if os.path.isfile(os.path.join(folder, n))) \
                if os.path.isdir(folder) else []
            return self.reply(200, "".join(n + "\n" for n in names), TEXT)
        if len(parts) == 3 and parts[0] == "download" and parts[1] in FORMATS:
            path = local(parts[1], parts[2])
            if path and os.path.isfile(path):
                with open(path, "rb") as f:
                    return self.reply(200, f.read(), "application/octet-stream")
        self.reply(404, "not found", TEXT)


if __name__ == "__main__":
    ROOT = sys.argv[1]
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2])), Handler)
    print("listening on http://127.0.0.1:%d/" % server.server_port, flush=True)
    server.serve_forever()
