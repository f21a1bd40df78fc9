#!/usr/bin/env bash
# Cria e instala um certificado de teste com CN = $1, pessoal e confiável (Mono: certmgr)
set -e
cd "$(mktemp -d)"
openssl req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -days 3650 -subj "/CN=$1" 2>/dev/null
openssl pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -in c.pem -inkey k.pem -out c.pfx -passout pass:1
openssl x509 -in c.pem -outform der -out c.cer
certmgr -importKey -c -p 1 My c.pfx >/dev/null
certmgr -add -c My c.cer >/dev/null
certmgr -add -c Trust c.cer >/dev/null
