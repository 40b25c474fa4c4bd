#!/usr/bin/env python3
"""Stand-in for the customs data service (电子口岸报关单查询) that 005's frmSync_HGSJ posts to.

    python3 stubs/customs_data_service.py FOLDER PORT      (listens on 127.0.0.1 only; PORT 0 = any free)

It prints "listening on http://127.0.0.1:PORT/" once ready. The client finds it at SysPerm.db's soft
config URL_HGSJ (http://127.0.0.1:8092/) and posts a form to <URL_HGSJ>/DecQuery with
  type   E (export) or I (import)
  code   the enterprise's customs code (DecHead/TradeCode)
  begin, end   the date range, yyyyMMdd (DecHead/IEDate)
FOLDER holds the declarations the service knows, one e-port DecMessage per *.xml file (read at the
time of each request): DecHead (EntryId, IEFlag, IEDate, TradeCode) and DecLists/DecList (GNo,
CodeTS, GName, GUnit, GQty, DeclTotal, TradeCurr). The answer is <DecResult> holding the
DecMessages whose IEFlag, TradeCode and IEDate match, in file-name order. A form without all four
fields, or with a bad date, is answered 400 with the reason.
"""
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

ROOT = "."


def matching(flag, code, begin, end):
    found = []
    for name in sorted(os.listdir(ROOT)):
        if not name.lower().endswith(".xml"):
            continue
        message = ET.parse(os.path.join(ROOT, name)).getroot()
        head = message.find("DecHead")
        if head is None:
            continue
        ie_date = (head.findtext("IEDate") or "").strip()
        if ((head.findtext("IEFlag") or "").strip() == flag
                and (head.findtext("TradeCode") or "").strip() == code
                and begin <= ie_date <= end):
            found.append(message)
    return found


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, ctype="text/plain; charset=utf-8"):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        if urlsplit(self.path).path.rstrip("/") != "/DecQuery":
            self.answer(404, "no such service: " + self.path)
            return
        length = int(self.headers.get("Content-Length") or 0)
        form = parse_qs(self.rfile.read(length).decode("utf-8"))
        values = {k: (form.get(k) or [""])[0].strip() for k in ("type", "code", "begin", "end")}
        missing = [k for k, v in values.items() if not v]
        if missing:
            self.answer(400, "missing: " + ", ".join(missing))
            return
        if not all(len(values[k]) == 8 and values[k].isdigit() for k in ("begin", "end")):
            self.answer(400, "dates must be yyyyMMdd")
            return
        result = ET.Element("DecResult")
        result.extend(matching(values["type"], values["code"], values["begin"], values["end"]))
        self.answer(200, ET.tostring(result, encoding="unicode"), "text/xml; charset=utf-8")

    def log_message(self, fmt, *args):
        sys.stderr.write("customs_data_service: " + (fmt % args) + "\n")


if __name__ == "__main__":
    ROOT = sys.argv[1]
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2])), Handler)
    print("listening on http://127.0.0.1:%d/" % server.server_port, flush=True)
    server.serve_forever()
