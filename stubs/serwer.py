#!/usr/bin/env python3
"""Zastępnik (stand-in) dwóch serwerów, których program nie może tu osiągnąć, na 127.0.0.1:
- serwera zdjęć: POST /3/upload.xml z nagłówkiem "Authorization: Client-ID <id>" i polem
  formularza "image" (base64 obrazka JPEG lub PNG) zapisuje obrazek pod nową nazwą i odpowiada
  XML-em z <link> do jego adresu GET na tym serwerze;
- serwera aktualizacji: GET /download/screencap/<plik> podaje pliki z folderu aktualizacji
  (domyślnie stubs/screencap: wersja.txt i zaślepka "Screen Cap.msi").

Użycie: serwer.py [--port N] [--aktualizacje FOLDER] [--zdjecia FOLDER]
"""
import argparse
import base64
import binascii
import http.server
import os
import tempfile
import urllib.parse
import uuid

TUTAJ = os.path.dirname(os.path.abspath(__file__))
PREFIKS_AKTUALIZACJI = "/download/screencap/"
TYPY = {b"\xff\xd8\xff": "jpg", b"\x89PNG\r\n\x1a\n": "png"}


def xml(tresc):
    return ('<?xml version="1.0" encoding="utf-8"?>\n<data>%s</data>\n' % tresc).encode("utf-8")


class Obsluga(http.server.BaseHTTPRequestHandler):
    def odpowiedz(self, kod, dane, typ="text/xml; charset=utf-8"):
        self.send_response(kod)
        self.send_header("Content-Type", typ)
        self.send_header("Content-Length", str(len(dane)))
        self.end_headers()
        self.wfile.write(dane)

    def do_POST(self):
        dlugosc = int(self.headers.get("Content-Length") or 0)
        tresc = self.rfile.read(dlugosc).decode("ascii", "replace")
        if urllib.parse.urlsplit(self.path).path != "/3/upload.xml":
            return self.odpowiedz(404, xml("<error>Nie znaleziono</error>"))
        autoryzacja = self.headers.get("Authorization", "")
        if not autoryzacja.startswith("Client-ID ") or not autoryzacja[len("Client-ID "):].strip():
            return self.odpowiedz(403, xml("<error>Brak identyfikatora klienta</error>"))
        pola = urllib.parse.parse_qs(tresc)
        try:
            obraz = base64.b64decode(pola["image"][0], validate=True)
        except (KeyError, binascii.Error):
            obraz = b""
        rozszerzenie = next((r for naglowek, r in TYPY.items() if obraz.startswith(naglowek)), None)
        if rozszerzenie is None:
            return self.odpowiedz(400, xml("<error>Pole image nie zawiera obrazka JPEG ani PNG w base64</error>"))
        nazwa = "%s.%s" % (uuid.uuid4().hex[:12], rozszerzenie)
        with open(os.path.join(self.server.zdjecia, nazwa), "wb") as plik:
            plik.write(obraz)
        host, port = self.server.server_address[:2]
        link = "http://%s:%d/%s" % (host, port, nazwa)
        self.odpowiedz(200, xml("<id>%s</id><link>%s</link>" % (nazwa.split(".")[0], link)))

    def do_GET(self):
        sciezka = urllib.parse.unquote(urllib.parse.urlsplit(self.path).path)
        if sciezka.startswith(PREFIKS_AKTUALIZACJI):
            folder, nazwa = self.server.aktualizacje, sciezka[len(PREFIKS_AKTUALIZACJI):]
        else:
            folder, nazwa = self.server.zdjecia, sciezka.lstrip("/")
        plik = os.path.join(folder, nazwa)
        if not nazwa or "/" in nazwa or not os.path.isfile(plik):
            return self.odpowiedz(404, xml("<error>Nie znaleziono</error>"))
        with open(plik, "rb") as f:
            self.odpowiedz(200, f.read(), "application/octet-stream")


def main():
    argumenty = argparse.ArgumentParser(description="Zastępnik serwera zdjęć i serwera aktualizacji.")
    argumenty.add_argument("--port", type=int, default=8765)
    argumenty.add_argument("--aktualizacje", default=os.path.join(TUTAJ, "screencap"))
    argumenty.add_argument("--zdjecia", default=None)
    a = argumenty.parse_args()
    serwer = http.server.ThreadingHTTPServer(("127.0.0.1", a.port), Obsluga)
    serwer.aktualizacje = a.aktualizacje
    serwer.zdjecia = a.zdjecia or tempfile.mkdtemp(prefix="screencap-zdjecia-")
    serwer.serve_forever()


if __name__ == "__main__":
    main()
