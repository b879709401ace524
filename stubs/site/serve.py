#!/usr/bin/env python3
"""Stand-in for the listings site, which can't be reached here: serves www/ over HTTPS on 127.0.0.1:PORT
(8443 unless given) with a certificate made at start. Chromium reaches it under the site's own host name
with --host-resolver-rules="MAP permits.affitto.it 127.0.0.1:PORT" --ignore-certificate-errors."""
import functools, http.server, os, ssl, subprocess, sys, tempfile

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8443
key, cert = (os.path.join(tempfile.mkdtemp(), name) for name in ("key.pem", "cert.pem"))
subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "2", "-subj", "/CN=permits.affitto.it",
                "-keyout", key, "-out", cert], check=True, capture_output=True)
www = os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")
server = http.server.ThreadingHTTPServer(("127.0.0.1", port), functools.partial(http.server.SimpleHTTPRequestHandler, directory=www))
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)
server.socket = context.wrap_socket(server.socket, server_side=True)
print(f"serving on 127.0.0.1:{port}", flush=True)
server.serve_forever()
