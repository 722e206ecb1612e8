"""Stand-in for the driving school's server: python3 stubs/server.py [port] (127.0.0.1, default 8080).
POST /login checks users.json; GET serves www/ and prints the request's Cookie header."""
import json
import os
import sys
from http.server import HTTPServer, SimpleHTTPRequestHandler
from urllib.parse import parse_qsl

HERE = os.path.dirname(os.path.abspath(__file__))


class Handler(SimpleHTTPRequestHandler):
    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=os.path.join(HERE, "www"), **kwargs)

    def do_GET(self):
        print("GET %s Cookie: %s" % (self.path, self.headers.get("Cookie")), flush=True)
        super().do_GET()

    def do_POST(self):
        form = dict(parse_qsl(self.rfile.read(int(self.headers["Content-Length"])).decode()))
        with open(os.path.join(HERE, "users.json"), encoding="utf-8") as f:
            account = json.load(f).get(form.get("user"))
        answer = {"code": 1, "msg": "Неверный логин или пароль"}
        if self.path == "/login" and account and account["pwd"] == form.get("pwd"):
            base = "http://%s:%d" % self.server.server_address
            data = {k: base + v if v.startswith("/") else v for k, v in account["data"].items()}
            answer = {"code": 0, "data": dict(data, url=base + "/index.html")}
        print("POST %s user=%s mac=%s code=%d" % (self.path, form.get("user"), form.get("mac"), answer["code"]), flush=True)
        body = json.dumps(answer, ensure_ascii=False).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
    print("serving on http://127.0.0.1:%d" % port, flush=True)
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
