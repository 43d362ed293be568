#!/bin/sh
# Host steps for running TagPrintX_WSS under Mono on Linux, not part of the program. Run it in the
# build folder: the runtime is copied under the name TagPrintX_WSS, so that the duplicate check and
# CheckTagPrintXWSS see the process by name, and the log folder C:\Privirex\TagPrintX_WSS\Log is
# laid out under MONO_IOMAP=all (see the README).
[ -x TagPrintX_WSS ] || cp "$(readlink -f "$(command -v mono)")" TagPrintX_WSS
mkdir -p 'C:/Privirex/TagPrintX_WSS/Log'
ln -sfn 'C:/Privirex/TagPrintX_WSS/Log' 'C:\Privirex\TagPrintX_WSS\Log'
MONO_IOMAP=all exec ./TagPrintX_WSS TagPrintX_WSS.exe
