# Stand-in for the outside SMTP server the program sends through (System.Net.Mail): a loopback server
# (Debian's python3-aiosmtpd) with STARTTLS on a self-signed certificate for localhost/127.0.0.1, made on
# first start and relaxed to @SECLEVEL=0 for Mono's TLS, and AUTH that accepts any user. Every message is
# kept in a Maildir: <dir>/Maildir/new; a recipient in the .invalid domain is refused (550).
# Usage: smtp_standin.py [dir] [port] (env CRM_MAIL_DIR, CRM_SMTP_PORT; defaults /tmp/crm-mail and 2525).
# The certificate is <dir>/cert.pem; Mono trusts it after `cert-sync --user <dir>/cert.pem` (start.sh).
import os, ssl, subprocess, sys, time, warnings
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
warnings.simplefilter("ignore", DeprecationWarning)
ctx.minimum_version = ssl.TLSVersion.TLSv1
ctx.set_ciphers("DEFAULT:@SECLEVEL=0")


class Handler(Mailbox):
    # A recipient in the reserved .invalid domain is refused (550), as a real server refuses an unknown mailbox.
    async def handle_RCPT(self, server, session, envelope, address, rcpt_options):
        if address.lower().endswith(".invalid"):
            return "550 5.1.1 <%s>: Recipient address rejected: no such mailbox" % address
        envelope.rcpt_tos.append(address)
        return "250 OK"


def auth(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=True)


c = Controller(Handler(os.path.join(folder, "Maildir")), hostname="127.0.0.1", port=port, tls_context=ctx,
               require_starttls=False, authenticator=auth, auth_require_tls=False)
c.start()
print("listening on 127.0.0.1:%d, Maildir %s" % (port, os.path.join(folder, "Maildir")), flush=True)
try:
    while True:
        time.sleep(3600)
except KeyboardInterrupt:
    c.stop()
