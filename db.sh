#!/usr/bin/env bash
# Arranca MariaDB en 127.0.0.1 (si no está arriba) y carga el esquema y el usuario del programa.
set -e
cd "$(dirname "$0")"
if ! mysqladmin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
  (setsid mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 &)
  for i in $(seq 1 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
mysql -uroot < CertificadoOrigenDigitalDA/schema.sql
