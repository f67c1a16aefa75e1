#!/bin/sh
# Stand-in for the ST-LINK WinUSB driver setup script (a device driver, not rebuilt here).
echo "Stand-in: ST-LINK WinUSB driver installed"
