#!/usr/bin/env bash
# Printers stand in as CUPS with the cups-pdf virtual printer: starts CUPS and adds the queue
# "PDF"; each job to it leaves a PDF in ~/PDF of the user who printed.
set -euo pipefail
corriendo() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
corriendo || service cups start >/dev/null 2>&1 || cupsd
for i in $(seq 1 20); do corriendo && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
cupsenable PDF && cupsaccept PDF
