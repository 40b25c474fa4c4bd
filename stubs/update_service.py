#!/usr/bin/env python3
"""Stand-in for the update web service and file host that Sky.UpdateService.exe (018) and
UpdateProcess.exe (019) talk to: the SOAP 1.1 document/literal operations GetXService(name, args)
and GetMainData(arg), their WSDL at "?WSDL", and plain HTTP GET of the files in its folder.

    python3 stubs/update_service.py FOLDER PORT      (listens on 127.0.0.1 only; PORT 0 = any free)

It prints "listening on http://127.0.0.1:PORT/" once ready. Every answer is looked up in FOLDER
at the time of the request:
  XService.txt    "name<TAB>value" lines: GetXService(name, "") answers the value
                  (URI_GET_VERSION, URI_START_NEWS, URI_HELP_ONLINE, URI_REGIST_ONLINE).
  ServerList.xml  the server's file list (DataSet XML, one element per file).
                  GetXService("URI_GET_UPDATENEW", "Column,value"), e.g. "ProductVersionID,1.0.0.2",
                  answers the list cut down to the rows whose Column holds value.
  UpdateInfo.txt  "ProductVersionID<TAB>notes" lines: GetMainData(v) answers the versions newer
                  than v as {"UpdateInfo":[{"ProductVersionID":"..","UpdateInfo":".."}]}, with
                  "," and ":" in the notes written full-width, as the client's reader expects.
  other files     served as they are by GET at their path (update zips, UpdateProcess.exe).
The reply is in the namespace the request came in; the WSDL names http://skywebservice.org/.
"""
import os
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit
from xml.sax.saxutils import escape

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
WSDL_NS = "http://skywebservice.org/"
ROOT = "."


class Fault(Exception):
    pass


def read_pairs(name):
    path = os.path.join(ROOT, name)
    pairs = []
    if os.path.isfile(path):
        with open(path, encoding="utf-8-sig") as f:
            for line in f:
                if "\t" in line:
                    key, value = line.rstrip("\r\n").split("\t", 1)
                    pairs.append((key.strip(), value))
    return pairs


def version_key(text):
    return [int(p) for p in text.strip().split(".") if p.strip() != ""]


def get_x_service(name, args):
    if name == "URI_GET_UPDATENEW":
        column, _, value = args.partition(",")
        tree = ET.parse(os.path.join(ROOT, "ServerList.xml"))
        root = tree.getroot()
        for row in list(root):
            if (row.findtext(column) or "") != value:
                root.remove(row)
        return ET.tostring(root, encoding="unicode")
    for key, value in read_pairs("XService.txt"):
        if key == name:
            return value
    raise Fault("unknown service name: " + name)


def get_main_data(arg):
    rows = []
    for version, notes in read_pairs("UpdateInfo.txt"):
        if version_key(version) > version_key(arg or "0"):
            notes = notes.replace(",", "，").replace(":", "：").replace('"', "“")
            rows.append('{"ProductVersionID":"%s","UpdateInfo":"%s"}' % (version, notes))
    return '{"UpdateInfo":[%s]}' % ",".join(rows)


def wsdl(location):
    def op(name, params, result):
        elems = "".join('<s:element minOccurs="0" name="%s" type="s:string"/>' % p for p in params)
        return ('<s:element name="{0}"><s:complexType><s:sequence>{1}</s:sequence></s:complexType></s:element>'
                '<s:element name="{0}Response"><s:complexType><s:sequence>'
                '<s:element minOccurs="0" name="{0}Result" type="s:{2}"/></s:sequence></s:complexType></s:element>'
                ).format(name, elems, result)
    ops = [("GetXService", ["name", "args"], "anyType"), ("GetMainData", ["arg"], "string")]
    parts = "".join(
        '<wsdl:message name="{0}SoapIn"><wsdl:part name="parameters" element="tns:{0}"/></wsdl:message>'
        '<wsdl:message name="{0}SoapOut"><wsdl:part name="parameters" element="tns:{0}Response"/></wsdl:message>'
        .format(n) for n, _, _ in ops)
    port = "".join(
        '<wsdl:operation name="{0}"><wsdl:input message="tns:{0}SoapIn"/><wsdl:output message="tns:{0}SoapOut"/></wsdl:operation>'
        .format(n) for n, _, _ in ops)
    binding = "".join(
        '<wsdl:operation name="{0}"><soap:operation soapAction="{1}{0}" style="document"/>'
        '<wsdl:input><soap:body use="literal"/></wsdl:input><wsdl:output><soap:body use="literal"/></wsdl:output></wsdl:operation>'
        .format(n, WSDL_NS) for n, _, _ in ops)
    return ('<?xml version="1.0" encoding="utf-8"?>'
            '<wsdl:definitions xmlns:s="http://www.w3.org/2001/XMLSchema" xmlns:soap="http://schemas.xmlsoap.org/wsdl/soap/" '
            'xmlns:tns="{ns}" xmlns:wsdl="http://schemas.xmlsoap.org/wsdl/" targetNamespace="{ns}">'
            '<wsdl:types><s:schema elementFormDefault="qualified" targetNamespace="{ns}">{types}</s:schema></wsdl:types>'
            '{parts}<wsdl:portType name="MyWebServiceSoap">{port}</wsdl:portType>'
            '<wsdl:binding name="MyWebServiceSoap" type="tns:MyWebServiceSoap">'
            '<soap:binding transport="http://schemas.xmlsoap.org/soap/http"/>{binding}</wsdl:binding>'
            '<wsdl:service name="MyWebService"><wsdl:port name="MyWebServiceSoap" binding="tns:MyWebServiceSoap">'
            '<soap:address location="{loc}"/></wsdl:port></wsdl:service></wsdl:definitions>'
            ).format(ns=WSDL_NS, types="".join(op(n, p, r) for n, p, r in ops), parts=parts, port=port,
                     binding=binding, loc=escape(location, {'"': "&quot;"}))


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def reply(self, code, body, ctype):
        data = body.encode("utf-8") if isinstance(body, str) else body
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlsplit(self.path)
        if url.query.lower() == "wsdl":
            location = "http://%s%s" % (self.headers.get("Host"), url.path)
            return self.reply(200, wsdl(location), "text/xml; charset=utf-8")
        root = os.path.realpath(ROOT)
        path = os.path.realpath(os.path.join(root, unquote(url.path).lstrip("/")))
        if not path.startswith(root + os.sep) or not os.path.isfile(path):
            return self.reply(404, "not found", "text/plain")
        with open(path, "rb") as f:
            self.reply(200, f.read(), "application/octet-stream")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        ns = ""
        try:
            call = ET.fromstring(body).find("{%s}Body" % SOAP)[0]
            ns, _, op = call.tag[1:].partition("}")
            values = {child.tag.partition("}")[2]: child.text or "" for child in call}
            if op == "GetXService":
                result = get_x_service(values.get("name", ""), values.get("args", ""))
            elif op == "GetMainData":
                result = get_main_data(values.get("arg", ""))
            else:
                raise Fault("unknown operation: " + op)
        except Exception as ex:  # a SOAP fault, as an ASMX service answers a failed call
            fault = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body><soap:Fault>'
                     '<faultcode>soap:Server</faultcode><faultstring>%s</faultstring><detail/></soap:Fault>'
                     '</soap:Body></soap:Envelope>') % (SOAP, escape(str(ex)))
            return self.reply(500, fault, "text/xml; charset=utf-8")
        # The proxy declares GetXService's result as object, so the value carries its type.
        answer = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s" '
                  'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">'
                  '<soap:Body><%sResponse xmlns="%s"><%sResult xsi:type="xsd:string">%s</%sResult></%sResponse>'
                  '</soap:Body></soap:Envelope>') % (SOAP, op, ns, op, escape(result), op, op)
        self.reply(200, answer, "text/xml; charset=utf-8")

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (self.command, self.path))


if __name__ == "__main__":
    ROOT = sys.argv[1]
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[2])), Handler)
    print("listening on http://127.0.0.1:%d/" % server.server_port, flush=True)
    server.serve_forever()
