#!/usr/bin/env python3
"""Stand-in for the update server that LiveUpdate asks (001 LiveUpdateMgr.CheckUpdate), on this machine.

GET /update?pid=<product>&ver=<version>&email=<mail> answers the XML that 001 UpdateResponse.Parse reads:
each release newer than ver, newest first, under WhatNews, and ExeUrl for the newest one's setup file,
which GET /download/<version>/<file> serves. A release is a folder of the releases folder named by its
version (e.g. 1.2.0.0), holding the setup program and optionally news.txt (one change a line).
It hands out no registration code.

Run: python3 stubs/servers/update_server.py [--port 8731] [--releases DIR]
LiveUpdate.ini beside the program points UpdateUrl at http://127.0.0.1:8731/update.
"""
import argparse
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, unquote, urlparse
from xml.sax.saxutils import escape


def version_key(text):
    try:
        return tuple(int(part) for part in text.split('.'))
    except ValueError:
        return None


def releases_newer_than(folder, version):
    current = version_key(version) or ()
    found = []
    if os.path.isdir(folder):
        for name in os.listdir(folder):
            key = version_key(name)
            if key is not None and key > current and os.path.isdir(os.path.join(folder, name)):
                found.append((key, name))
    return [name for _, name in sorted(found, reverse=True)]


def setup_file(folder, version):
    files = sorted(f for f in os.listdir(os.path.join(folder, version)) if f != 'news.txt')
    return files[0] if files else None


def news(folder, version):
    path = os.path.join(folder, version, 'news.txt')
    if not os.path.isfile(path):
        return ''
    with open(path, encoding='utf-8') as f:
        return '\n'.join(line.strip() for line in f if line.strip())


def update_response(folder, version, base_url):
    versions = releases_newer_than(folder, version)
    parts = ['<?xml version="1.0" encoding="utf-8"?>', '<Update>']
    if versions:
        setup = setup_file(folder, versions[0])
        if setup:
            parts.append('<ExeUrl>%s/download/%s/%s</ExeUrl>' % (base_url, versions[0], quote(setup)))
    parts.append('<WhatNews>')
    for v in versions:
        parts.append('<Item><Version>%s</Version><Text>%s</Text></Item>' % (escape(v), escape(news(folder, v))))
    parts.append('</WhatNews>')
    parts.append('</Update>')
    return '\n'.join(parts)


class Handler(BaseHTTPRequestHandler):
    def send(self, status, body, content_type):
        self.send_response(status)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urlparse(self.path)
        folder = self.server.releases
        if url.path == '/update':
            version = parse_qs(url.query).get('ver', [''])[0]
            base_url = 'http://%s:%d' % self.server.server_address[:2]
            self.send(200, update_response(folder, version, base_url).encode('utf-8'), 'text/xml; charset=utf-8')
            return
        parts = url.path.split('/')
        if len(parts) == 4 and parts[1] == 'download' and version_key(parts[2]) is not None:
            path = os.path.join(folder, parts[2], os.path.basename(unquote(parts[3])))
            if os.path.isfile(path):
                with open(path, 'rb') as f:
                    self.send(200, f.read(), 'application/octet-stream')
                return
        self.send(404, b'not found', 'text/plain')


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', type=int, default=8731)
    parser.add_argument('--releases', default=os.path.join(os.path.dirname(os.path.abspath(__file__)), 'releases'))
    args = parser.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    server.releases = args.releases
    server.serve_forever()


if __name__ == '__main__':
    main()
