#!/usr/bin/env python3
"""Stand-in for the toolkit's servers: one HTTPS server that answers by the request's host name.

- short-links.example, and updates.example/update-xml: the short-link service; a HEAD or GET
  answers a redirect whose Location is the toolkit XML or the package base folder.
- updates.example: the toolkit XML (stubs/toolkit.xml, each update's md5 computed from its file)
  and the package files in the folder QI_PACKAGES names (stubs/run's working copy of stubs/packages).
- api.shodan.io: the Shodan API: tools/myip, shodan/host/{ip} and shodan/host/search, answered from
  the request and the records in stubs/shodan.json.
Usage: server.py PORT CERTFILE KEYFILE
"""
import hashlib
import json
import os
import ssl
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

STUBS = os.path.dirname(os.path.abspath(__file__))
PACKAGES = os.path.abspath(os.environ["QI_PACKAGES"])
LINKS = {
    ("short-links.example", "/toolkit-xml"): "https://updates.example/toolkit.xml",
    ("short-links.example", "/packages"): "https://updates.example/packages/",
    ("updates.example", "/update-xml"): "https://updates.example/toolkit.xml",
}


def package_file(path):
    name = os.path.normpath(os.path.join(PACKAGES, unquote(path)[len("/packages/"):]))
    return name if name.startswith(PACKAGES + os.sep) and os.path.isfile(name) else None


def toolkit_xml():
    tree = ET.parse(os.path.join(STUBS, "toolkit.xml"))
    for update in tree.getroot().iter("update"):
        if os.environ.get("QI_UPDATE_VERSION"):
            update.find("version").text = os.environ["QI_UPDATE_VERSION"]
        with open(package_file(urlsplit(update.find("url").text).path), "rb") as f:
            update.find("md5").text = hashlib.md5(f.read()).hexdigest().upper()
    return ET.tostring(tree.getroot(), encoding="utf-8", xml_declaration=True)


def shodan(handler, url):
    with open(os.path.join(STUBS, "shodan.json")) as f:
        records = json.load(f)
    if url.path == "/tools/myip":
        return 200, json.dumps(handler.client_address[0])
    if url.path == "/shodan/host/search":
        query = parse_qs(url.query).get("query", [""])[0].lower()
        if not query:
            return 400, json.dumps({"error": "Missing query"})
        matches = [r for r in records.values() if any(query in str(v).lower() for v in r.values())]
        return 200, json.dumps({"matches": matches, "total": len(matches)})
    if url.path.startswith("/shodan/host/"):
        ip = unquote(url.path[len("/shodan/host/"):])
        if ip in records:
            return 200, json.dumps(records[ip])
        return 404, json.dumps({"error": "No information available for that IP."})
    return 404, json.dumps({"error": "Not found"})


class Handler(BaseHTTPRequestHandler):
    def answer(self, body):
        host = self.headers.get("Host", "").split(":")[0]
        url = urlsplit(self.path)
        status, kind, data, location = 404, "text/plain", b"Not found", None
        if (host, url.path) in LINKS:
            status, location, data = 301, LINKS[(host, url.path)], b""
        elif host == "updates.example" and url.path == "/toolkit.xml":
            status, kind, data = 200, "application/xml", toolkit_xml()
        elif host == "updates.example" and package_file(url.path):
            with open(package_file(url.path), "rb") as f:
                status, kind, data = 200, "application/octet-stream", f.read()
        elif host == "api.shodan.io":
            status, text = shodan(self, url)
            kind, data = "application/json", text.encode()
        self.send_response(status)
        if location:
            self.send_header("Location", location)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if body:
            self.wfile.write(data)

    def do_HEAD(self):
        self.answer(False)

    def do_GET(self):
        self.answer(True)


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(sys.argv[2], sys.argv[3])
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()
