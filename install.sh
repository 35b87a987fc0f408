#!/bin/bash
# Installs what the build, the programs and the tests need on a fresh Debian machine (run as root).
set -e
apt-get update -q
DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete xvfb xauth python3 imagemagick
