#!/usr/bin/env python3
"""Stand-in for the game's REST server: the three account functions the launcher calls.

Listens on 127.0.0.1:GAME_SERVER_PORT (8765) and keeps the accounts in the JSON file
GAME_SERVER_ACCOUNTS (accounts.json): Steam ID -> {"ticket", "n"}, the user ID being
"<steamid>_<n>". Answers the launcher's statuses (401, 811, 815) and gzips a body when
the request accepts gzip."""
import gzip
import json
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ACCOUNTS = os.environ.get("GAME_SERVER_ACCOUNTS", "accounts.json")
UNAUTHORIZED, NODATA_IN_USERDB, ILLEGAL_XUID = 401, 811, 815


def load():
    try:
        with open(ACCOUNTS) as f:
            return json.load(f)
    except FileNotFoundError:
        return {}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        function = self.path.strip("/")
        ticket = self.headers.get("Authorization", "").partition(" ")[2]
        steam_id = self.headers.get("X-Steam-Id", "")
        accounts = load()
        account = accounts.get(steam_id)
        if function not in ("UserExistence", "CoreSaveDataCreate", "CoreSaveDataRestart"):
            return self.answer(404)
        if not ticket:
            return self.answer(UNAUTHORIZED)
        if function == "CoreSaveDataCreate":
            account = accounts[steam_id] = {"ticket": ticket, "n": 1}
        elif account is None:
            return self.answer(NODATA_IN_USERDB)
        elif function == "CoreSaveDataRestart":
            account.update(ticket=ticket, n=account["n"] + 1)
        elif account["ticket"] != ticket:
            return self.answer(ILLEGAL_XUID)
        with open(ACCOUNTS, "w") as f:
            json.dump(accounts, f)
        self.answer(200, {"UserID": "%s_%d" % (steam_id, account["n"])})

    def answer(self, status, body=None):
        data = json.dumps(body or {}).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        if "gzip" in self.headers.get("Accept-Encoding", ""):
            data = gzip.compress(data)
            self.send_header("Content-Encoding", "gzip")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(os.environ.get("GAME_SERVER_PORT", "8765"))), Handler).serve_forever()
