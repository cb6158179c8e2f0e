#!/usr/bin/env bash
# Makes the stand-in service's self-signed certificate for localhost (localhost.pfx beside this file)
# and has Mono trust it for the current user. Run once on each machine.
set -euo pipefail
cd "$(dirname "$0")"
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost -keyout key.pem -out cert.pem 2>/dev/null
openssl pkcs12 -export -in cert.pem -inkey key.pem -out localhost.pfx -passout pass: \
  -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
# Mono's BTLS store names a certificate by the hash of its subject, so an earlier localhost
# certificate has the same file name: remove it first, or the sync leaves neither in place.
rm -f "$HOME/.config/.mono/new-certs/Trust/$(openssl x509 -noout -subject_hash -in cert.pem).0"
cert-sync --quiet --user cert.pem
