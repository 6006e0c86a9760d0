#!/usr/bin/env bash
# Under Mono, System.Drawing prints and previews only to a printer that CUPS lists (PrinterSettings.IsValid),
# so a print preview needs one even when nothing is printed. This adds a PostScript queue that writes to
# /dev/null, "iGridPreview", and makes it the default. Needs root and the Debian packages
# cups-daemon cups-client cups-ppdc (apt-get install -y --no-install-recommends cups-daemon cups-client cups-ppdc).
set -euo pipefail
name="${1:-iGridPreview}"
if lpstat -p "$name" >/dev/null 2>&1; then exit 0; fi
# A file: device is refused unless FileDevice is on.
sed -i 's/^#\?FileDevice.*/FileDevice Yes/' /etc/cups/cups-files.conf
grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
# Start the scheduler if none runs, and wait until it answers.
for _ in $(seq 50); do
  lpstat -r 2>/dev/null | grep -q "scheduler is running" && break
  pgrep -x cupsd >/dev/null || cupsd
  sleep 0.2
done
ppd_dir="$(mktemp -d)"
ppdc -d "$ppd_dir" /usr/share/cups/drv/sample.drv >/dev/null
lpadmin -p "$name" -E -v file:///dev/null -P "$ppd_dir/generic.ppd" 2>/dev/null
lpoptions -d "$name" >/dev/null
rm -rf "$ppd_dir"
