"""Stand-in for the car marketplace's web API, which can't be reached here: serves the ads and
sellers of ads.json on 127.0.0.1 (python3 stubs/marketplace.py [port], default 8765).
GET /api/search?q=WORD&page=N -> {"data": [ads whose title holds WORD]}, PAGE_SIZE a page.
GET /api/users/ID -> {"data": seller}, 404 for an unknown seller."""
import json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

PAGE_SIZE = 2
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "ads.json")) as f:
    DATA = json.load(f)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = parse_qs(url.query)
        if url.path == "/api/search":
            word = query.get("q", [""])[0].lower()
            page = int(query.get("page", ["1"])[0])
            ads = [ad for ad in DATA["ads"] if word in ad["title"].lower()]
            self.send({"data": ads[(page - 1) * PAGE_SIZE:page * PAGE_SIZE]})
        elif url.path.startswith("/api/users/") and url.path[11:] in DATA["users"]:
            self.send({"data": DATA["users"][url.path[11:]]})
        else:
            self.send({"error": "not found"}, 404)

    def send(self, body, status=200):
        data = json.dumps(body).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8765), Handler).serve_forever()
