"""Stand-in for the driving school's web server, for trying and testing the driver on this machine.

python3 stubs/server.py [port]  (127.0.0.1, port 8080 by default)
POST /login checks users.json (account -> MD5 of the password, and the data the account gets);
data values starting with "/" get this server's base URL, and url (the main page) is added.
GET serves files from www/ and prints the Cookie header of the request.
"""
import hashlib
import json
import os
import sys
from http.server import HTTPServer, SimpleHTTPRequestHandler
from urllib.parse import parse_qs

HERE = os.path.dirname(os.path.abspath(__file__))


class Handler(SimpleHTTPRequestHandler):
    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=os.path.join(HERE, "www"), **kwargs)

    def do_GET(self):
        print("GET %s Cookie: %s" % (self.path, self.headers.get("Cookie")), flush=True)
        super().do_GET()

    def do_POST(self):
        if self.path != "/login":
            self.send_error(404)
            return
        form = parse_qs(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode())
        user = form.get("user", [""])[0]
        with open(os.path.join(HERE, "users.json"), encoding="utf-8") as f:
            account = json.load(f).get(user)
        if account is None or account["pwd"] != form.get("pwd", [""])[0]:
            answer = {"code": 1, "msg": "Неверный логин или пароль"}
        else:
            base = "http://%s:%d" % self.server.server_address
            data = {k: base + v if v.startswith("/") else v for k, v in account["data"].items()}
            data["url"] = base + "/index.html"
            answer = {"code": 0, "data": data}
        print("POST /login user=%s mac=%s code=%d" % (user, form.get("mac", [""])[0], answer["code"]), flush=True)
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
