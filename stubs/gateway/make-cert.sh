#!/usr/bin/env bash
# Stand-in gateway: makes a local certificate authority and a certificate for localhost (once, in
# certs/ beside this script), then has this machine and Mono trust that authority. Needs root.
set -e
cd "$(dirname "$0")"
mkdir -p certs
cd certs
if [ ! -f server.pem ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout ca.key -out ca.crt -subj "/CN=Gateway stand-in CA $(date +%s%N)" 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -keyout server.key -out server.csr -subj "/CN=localhost" 2>/dev/null
  printf 'subjectAltName=DNS:localhost\nbasicConstraints=CA:FALSE\n' > server.ext
  openssl x509 -req -days 3650 -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -extfile server.ext -out server.pem 2>/dev/null
fi
# Each checkout has an authority of its own name, so that several can be trusted at once.
cp ca.crt "/usr/local/share/ca-certificates/gateway-stand-in-$(openssl x509 -noout -hash -in ca.crt).crt"
update-ca-certificates >/dev/null 2>&1
cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
