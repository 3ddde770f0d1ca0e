#!/usr/bin/env python3
"""Stand-in for the pronunciation server, which can't be had here. It listens on 127.0.0.1 and
answers GET /<word> with speech of that word made by espeak-ng (a WAV file; words in Chinese
characters are spoken with the Mandarin voice) and 404 where no word is given.
Usage: python3 stubs/voice_server.py [port]   (8765 unless given, as obdetia.Ini says)"""
import http.server
import subprocess
import sys
import urllib.parse


class Voice(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        word = urllib.parse.unquote(urllib.parse.urlsplit(self.path).path.lstrip("/")).strip()
        if not word:
            self.send_error(404, "no word given")
            return
        voice = "en" if word.isascii() else "cmn"
        speech = subprocess.run(["espeak-ng", "-v", voice, "--stdout", word], capture_output=True, check=True).stdout
        self.send_response(200)
        self.send_header("Content-Type", "audio/wav")
        self.send_header("Content-Length", str(len(speech)))
        self.end_headers()
        self.wfile.write(speech)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    http.server.ThreadingHTTPServer(("127.0.0.1", port), Voice).serve_forever()
