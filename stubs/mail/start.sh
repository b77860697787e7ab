#!/usr/bin/env bash
# Starts the SMTP stand-in (smtp_standin.py, standing in for the outside mail server) on 127.0.0.1:2525 in
# the background and makes Mono trust its certificate (cert-sync --user), which the program's STARTTLS needs.
# Safe to run again: a running server is left as it is, and the certificate is trusted once.
# Env: CRM_MAIL_DIR (default /tmp/crm-mail; messages land in $CRM_MAIL_DIR/Maildir/new), CRM_SMTP_PORT (2525).
set -euo pipefail
HERE="$(cd "$(dirname "$0")" && pwd)"
export CRM_MAIL_DIR="${CRM_MAIL_DIR:-/tmp/crm-mail}" CRM_SMTP_PORT="${CRM_SMTP_PORT:-2525}"
up() { (exec 3<>/dev/tcp/127.0.0.1/"$CRM_SMTP_PORT") 2>/dev/null; }
mkdir -p "$CRM_MAIL_DIR"
if ! up; then
  nohup /usr/bin/python3 "$HERE/smtp_standin.py" >"$CRM_MAIL_DIR/smtp.log" 2>&1 &
  for _ in $(seq 50); do up && break; sleep 0.2; done
  up || { cat "$CRM_MAIL_DIR/smtp.log" >&2; exit 1; }
fi
# Trust the certificate in Mono's user store once per certificate.
# cert-sync may drop a replaced certificate of the same subject on its first pass, so check and retry.
if [ ! "$CRM_MAIL_DIR/.trusted" -nt "$CRM_MAIL_DIR/cert.pem" ]; then
  for _ in 1 2; do
    cert-sync --quiet --user "$CRM_MAIL_DIR/cert.pem" >/dev/null
    grep -qF "$(sed -n 2p "$CRM_MAIL_DIR/cert.pem")" ~/.config/.mono/new-certs/Trust/*.0 2>/dev/null \
      && { touch "$CRM_MAIL_DIR/.trusted"; break; }
  done
fi
echo "SMTP stand-in 127.0.0.1:$CRM_SMTP_PORT, Maildir $CRM_MAIL_DIR/Maildir"
