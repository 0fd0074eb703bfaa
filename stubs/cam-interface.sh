#!/bin/sh
# Stand-in for the CAM interface program (the CAM system's tool import, not available here):
# appends the command line it got (e.g. "/T 42") to $CAM_INTERFACE_LOG, by default
# out/cam-interface.log, and exits 0.
echo "$*" >> "${CAM_INTERFACE_LOG:-$(dirname "$0")/../out/cam-interface.log}"
