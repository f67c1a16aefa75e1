#!/bin/sh
# Stand-in for the STM32 DFU bootloader driver setup script (a device driver, not rebuilt here).
echo "Stand-in: STM32 DFU bootloader driver installed"
