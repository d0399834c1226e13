#!/usr/bin/env python3
"""Stand-in for the support server that the feedback reporter sends its report through (006 FeedbackToGARNOVO).

GET /interface.php?m=smtpinfo answers the mail settings as FeedbackToGARNOVO.ParseXml reads them: hostname,
username, password and port, each XOR-ed with the client's key and base64-coded with '*' for '+' (the form
FeedbackToGARNOVO.AutoCode takes apart). They point at the SMTP server this program also runs: it takes
mail only from that account (AUTH PLAIN or LOGIN) and keeps each message as a .eml file in the mail folder,
sending nothing on.

Run: python3 stubs/servers/support_server.py [--http-port 8732] [--smtp-port 8725] [--mail-dir DIR]
Config.ini beside the program points SmtpInfoUrl at http://127.0.0.1:8732/interface.php?m=smtpinfo.
"""
import argparse
import base64
import os
import socketserver
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

CLIENT_KEY = 'XOR_KEY_PLACEHOLDER'  # FeedbackToGARNOVO.key


def encode(value):
    key = CLIENT_KEY.encode('ascii')
    data = bytes(b ^ key[i % len(key)] for i, b in enumerate(value.encode('ascii')))
    return base64.b64encode(data).decode('ascii').replace('+', '*')


class SmtpInfoHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        if url.path != '/interface.php' or parse_qs(url.query).get('m') != ['smtpinfo']:
            self.send_error(404)
            return
        s = self.server.settings
        body = ('<?xml version="1.0" encoding="utf-8"?>\n<smtpinfo><hostname>%s</hostname><username>%s</username>'
                '<password>%s</password><port>%s</port></smtpinfo>' % (
                    encode('127.0.0.1'), encode(s.user), encode(s.password), encode(str(s.smtp_port)))).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


class SmtpHandler(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + '\r\n').encode('ascii'))

    def read_line(self):
        line = self.rfile.readline()
        if not line:
            raise EOFError
        return line.decode('utf-8', 'replace').rstrip('\r\n')

    def check_login(self, user, password):
        s = self.server.settings
        self.authenticated = (user, password) == (s.user, s.password)
        self.reply('235 Authentication succeeded' if self.authenticated else '535 Authentication failed')

    def handle(self):
        self.authenticated = False
        sender, recipients = None, []
        self.reply('220 localhost support mail')
        try:
            while True:
                line = self.read_line()
                verb, _, arg = line.partition(' ')
                verb = verb.upper()
                if verb == 'EHLO':
                    self.reply('250-localhost')
                    self.reply('250 AUTH PLAIN LOGIN')
                elif verb == 'HELO':
                    self.reply('250 localhost')
                elif verb == 'AUTH':
                    mechanism, _, initial = arg.partition(' ')
                    if mechanism.upper() == 'PLAIN':
                        if not initial:
                            self.reply('334 ')
                            initial = self.read_line()
                        parts = base64.b64decode(initial).decode('utf-8').split('\0')
                        self.check_login(parts[1], parts[2]) if len(parts) == 3 else self.reply('501 Bad credentials')
                    elif mechanism.upper() == 'LOGIN':
                        self.reply('334 VXNlcm5hbWU6')
                        user = base64.b64decode(self.read_line()).decode('utf-8')
                        self.reply('334 UGFzc3dvcmQ6')
                        self.check_login(user, base64.b64decode(self.read_line()).decode('utf-8'))
                    else:
                        self.reply('504 Unknown mechanism')
                elif verb == 'MAIL':
                    if not self.authenticated:
                        self.reply('530 Authentication required')
                        continue
                    sender, recipients = arg.partition(':')[2].strip(), []
                    self.reply('250 OK')
                elif verb == 'RCPT':
                    if sender is None:
                        self.reply('503 MAIL first')
                        continue
                    recipients.append(arg.partition(':')[2].strip())
                    self.reply('250 OK')
                elif verb == 'DATA':
                    if not recipients:
                        self.reply('503 RCPT first')
                        continue
                    self.reply('354 End data with <CR><LF>.<CR><LF>')
                    lines = []
                    while True:
                        data = self.read_line()
                        if data == '.':
                            break
                        lines.append(data[1:] if data.startswith('..') else data)
                    self.store(sender, recipients, lines)
                    sender, recipients = None, []
                    self.reply('250 OK: message kept')
                elif verb == 'RSET':
                    sender, recipients = None, []
                    self.reply('250 OK')
                elif verb == 'NOOP':
                    self.reply('250 OK')
                elif verb == 'QUIT':
                    self.reply('221 Bye')
                    return
                else:
                    self.reply('502 Command not implemented')
        except EOFError:
            pass

    def store(self, sender, recipients, lines):
        folder = self.server.settings.mail_dir
        os.makedirs(folder, exist_ok=True)
        with self.server.lock:
            self.server.count += 1
            name = '%s-%d.eml' % (time.strftime('%Y%m%d-%H%M%S'), self.server.count)
        with open(os.path.join(folder, name), 'w', encoding='utf-8', newline='\r\n') as f:
            f.write('X-Envelope-From: %s\nX-Envelope-To: %s\n' % (sender, ', '.join(recipients)))
            f.write('\n'.join(lines) + '\n')


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--http-port', type=int, default=8732)
    parser.add_argument('--smtp-port', type=int, default=8725)
    parser.add_argument('--mail-dir', default=os.path.join(os.path.dirname(os.path.abspath(__file__)), 'mail'))
    parser.add_argument('--user', default='feedback@localhost')
    parser.add_argument('--password', default='feedback')
    settings = parser.parse_args()

    socketserver.ThreadingTCPServer.allow_reuse_address = True
    smtp = socketserver.ThreadingTCPServer(('127.0.0.1', settings.smtp_port), SmtpHandler)
    smtp.settings, smtp.lock, smtp.count = settings, threading.Lock(), 0
    threading.Thread(target=smtp.serve_forever, daemon=True).start()
    http = ThreadingHTTPServer(('127.0.0.1', settings.http_port), SmtpInfoHandler)
    http.settings = settings
    http.serve_forever()


if __name__ == '__main__':
    main()
