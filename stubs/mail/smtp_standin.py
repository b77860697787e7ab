# Stand-in for the outside SMTP server the program sends through (System.Net.Mail): a loopback server
# (Debian's python3-aiosmtpd) with STARTTLS on a self-signed certificate for localhost/127.0.0.1, made on
# first start and relaxed to @SECLEVEL=0 for Mono's TLS, and AUTH that accepts any user. Every message is
# kept in a Maildir: <dir>/Maildir/new. Usage: smtp_standin.py [dir] [port]  (env CRM_MAIL_DIR, CRM_SMTP_PORT;
# defaults /tmp/crm-mail and 2525). The certificate is <dir>/cert.pem; Mono trusts it after
# `cert-sync --user <dir>/cert.pem` (start.sh does that).
import os, ssl, subprocess, sys, time
try:
    from aiosmtpd.controller import Controller
except ImportError:  # a python without the Debian package (e.g. pyenv) first on PATH
    if sys.executable != "/usr/bin/python3":
        os.execv("/usr/bin/python3", ["/usr/bin/python3"] + sys.argv)
    raise
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

folder = os.path.abspath(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("CRM_MAIL_DIR", "/tmp/crm-mail"))
port = int(sys.argv[2] if len(sys.argv) > 2 else os.environ.get("CRM_SMTP_PORT", "2525"))
cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
os.makedirs(folder, exist_ok=True)
if not (os.path.exists(cert) and os.path.exists(key)):
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650", "-subj", "/CN=localhost",
                    "-addext", "subjectAltName=DNS:localhost,DNS:127.0.0.1,IP:127.0.0.1", "-keyout", key + ".tmp", "-out", cert + ".tmp"],
                   check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
    os.replace(key + ".tmp", key)
    os.replace(cert + ".tmp", cert)

ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
ctx.load_cert_chain(cert, key)
ctx.minimum_version = ssl.TLSVersion.TLSv1
ctx.set_ciphers("DEFAULT:@SECLEVEL=0")


def auth(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=True)


c = Controller(Mailbox(os.path.join(folder, "Maildir")), hostname="127.0.0.1", port=port, tls_context=ctx,
               require_starttls=False, authenticator=auth, auth_require_tls=False)
c.start()
print("listening on 127.0.0.1:%d, Maildir %s" % (port, os.path.join(folder, "Maildir")), flush=True)
try:
    while True:
        time.sleep(3600)
except KeyboardInterrupt:
    c.stop()
