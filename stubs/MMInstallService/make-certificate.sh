#!/usr/bin/env bash
# Makes the stand-in service's self-signed certificate for localhost (localhost.pfx beside this file)
# and has Mono trust it for the current user. Run once on each machine.
set -euo pipefail
cd "$(dirname "$0")"
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost -keyout key.pem -out cert.pem 2>/dev/null
openssl pkcs12 -export -in cert.pem -inkey key.pem -out localhost.pfx -passout pass: \
  -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
cert-sync --quiet --user cert.pem
