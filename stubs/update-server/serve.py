#!/usr/bin/python3
"""Stand-in for PCFerret's update server.

PCFerret's update check (fmMain.checkForUpdate) downloads ftp://updates.example/update.ver over
TLS (explicit FTPS), logging in with the account in the program's configuration file
(src/PCFerret/App.config), and compares the file's text with its own assembly version. That
server is not reachable from here, so this script serves a folder over FTPS on this machine with
the user and password it reads from the same file. With --version it first writes update.ver
(the version text alone, no newline) into the folder.

Its certificate, for updates.example, is made on the first start in the --tls-dir folder and
kept there; a client trusts it with `cert-sync --user DIR/updates.example.pem`.

Needs Debian's python3-pyftpdlib and python3-openssl; run it with /usr/bin/python3. Port 21 needs
root.
"""

import argparse
import os
import shutil
import signal
import sys
import tempfile
import xml.etree.ElementTree as ElementTree

from OpenSSL import crypto
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import TLS_FTPHandler
from pyftpdlib.servers import FTPServer

# The account comes from the program's own configuration file, so it is kept in one place.
APP_CONFIG = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "..", "src", "PCFerret", "App.config")
SETTINGS = {e.get("key"): e.get("value") for e in ElementTree.parse(APP_CONFIG).iter("add")}
USER = SETTINGS["UpdateUser"]
PASSWORD = SETTINGS["UpdatePassword"]
HOST_NAME = "updates.example"


def make_certificate(folder):
    """The server's key and self-signed certificate for HOST_NAME, made once in folder."""
    cert_file = os.path.join(folder, HOST_NAME + ".pem")
    key_file = os.path.join(folder, HOST_NAME + ".key")
    if not (os.path.exists(cert_file) and os.path.exists(key_file)):
        os.makedirs(folder, exist_ok=True)
        key = crypto.PKey()
        key.generate_key(crypto.TYPE_RSA, 2048)
        cert = crypto.X509()
        cert.set_version(2)
        cert.set_serial_number(int.from_bytes(os.urandom(8), "big"))
        cert.get_subject().CN = HOST_NAME
        cert.set_issuer(cert.get_subject())
        cert.add_extensions([
            crypto.X509Extension(b"subjectAltName", False, b"DNS:" + HOST_NAME.encode()),
            crypto.X509Extension(b"basicConstraints", True, b"CA:TRUE"),
        ])
        cert.gmtime_adj_notBefore(-3600)
        cert.gmtime_adj_notAfter(10 * 365 * 24 * 3600)
        cert.set_pubkey(key)
        cert.sign(key, "sha256")
        with open(key_file, "wb") as f:
            f.write(crypto.dump_privatekey(crypto.FILETYPE_PEM, key))
        with open(cert_file, "wb") as f:
            f.write(crypto.dump_certificate(crypto.FILETYPE_PEM, cert))
    return cert_file, key_file


def main():
    parser = argparse.ArgumentParser(description="Serve a folder over FTP as PCFerret's update server.")
    parser.add_argument("--version", help="write update.ver with this text into the folder first")
    parser.add_argument("--root", help="folder to serve (default: a new temporary folder)")
    parser.add_argument("--host", default="127.0.0.1", help="address to listen on (default 127.0.0.1)")
    parser.add_argument("--port", type=int, default=21, help="port to listen on (default 21)")
    parser.add_argument("--tls-dir", default="/var/lib/pcferret-update-server",
                        help="folder of the server's certificate and key (default /var/lib/pcferret-update-server)")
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
    handler = TLS_FTPHandler
    handler.certfile, handler.keyfile = make_certificate(args.tls_dir)
    handler.tls_control_required = True
    handler.tls_data_required = True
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
