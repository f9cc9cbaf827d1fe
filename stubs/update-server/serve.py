#!/usr/bin/python3
"""Stand-in for PCFerret's update server.

PCFerret's update check (fmMain.checkForUpdate) downloads ftp://updates.example/update.ver,
logging in as "updater@updates.example" with the password written in that method, and compares
the file's text with its own assembly version. That server is not reachable from here, so this
script serves a folder over FTP on this machine with the same user and password. With --version
it first writes update.ver (the version text alone, no newline) into the folder.

Needs Debian's python3-pyftpdlib; run it with /usr/bin/python3. Port 21 needs root.
"""

import argparse
import os
import shutil
import signal
import sys
import tempfile

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

USER = "updater@updates.example"
PASSWORD = "<FTP_PASSWORD>"


def main():
    parser = argparse.ArgumentParser(description="Serve a folder over FTP as PCFerret's update server.")
    parser.add_argument("--version", help="write update.ver with this text into the folder first")
    parser.add_argument("--root", help="folder to serve (default: a new temporary folder)")
    parser.add_argument("--host", default="127.0.0.1", help="address to listen on (default 127.0.0.1)")
    parser.add_argument("--port", type=int, default=21, help="port to listen on (default 21)")
    args = parser.parse_args()

    root = args.root
    made = False
    if root is None:
        root = tempfile.mkdtemp(prefix="pcferret-update-")
        made = True
    if args.version is not None:
        with open(os.path.join(root, "update.ver"), "w") as f:
            f.write(args.version)

    authorizer = DummyAuthorizer()
    authorizer.add_user(USER, PASSWORD, root, perm="elr")
    handler = FTPHandler
    handler.authorizer = authorizer

    server = FTPServer((args.host, args.port), handler)
    signal.signal(signal.SIGTERM, lambda signum, frame: sys.exit(0))
    print("Serving %s on ftp://%s:%d/" % (root, args.host, args.port), flush=True)
    try:
        server.serve_forever()
    finally:
        server.close_all()
        if made:
            shutil.rmtree(root, ignore_errors=True)


if __name__ == "__main__":
    main()
