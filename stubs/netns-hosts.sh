#!/bin/sh
# Two test hosts for a full run of the Pluto jobs (see README): network namespaces `lct`
# (10.77.0.1/24, the program) and `pluto` (10.77.0.2/24, stubs/PlutoTerminal) joined by a veth pair.
# `ip netns exec <ns>` reads /etc/netns/<ns>/hosts, which maps this machine's name to the namespace's own
# address, so that IPHelper (the host name's addresses) offers it as the listening IP.
#   stubs/netns-hosts.sh up | down          (as root)
#   ip netns exec pluto mono stubs/PlutoTerminal/bin/Debug/net48/PlutoTerminal.exe 10.77.0.2
#   ip netns exec lct env MONO_IOMAP=all mono bin/Debug/net48/SyveTra-Pluto.exe
# with App.config's PlutoBroadcastIP set to 10.77.0.255.
set -e
case "$1" in
up)
    ip link add veth-lct type veth peer name veth-pluto
    n=1
    for ns in lct pluto; do
        ip netns add $ns
        ip link set veth-$ns netns $ns
        ip -n $ns addr add 10.77.0.$n/24 broadcast 10.77.0.255 dev veth-$ns
        ip -n $ns link set lo up
        ip -n $ns link set veth-$ns up
        mkdir -p /etc/netns/$ns
        printf '127.0.0.1 localhost\n10.77.0.%s %s\n' $n "$(hostname)" > /etc/netns/$ns/hosts
        n=2
    done
    ;;
down)
    for ns in lct pluto; do
        ip netns del $ns 2>/dev/null || true
        rm -rf /etc/netns/$ns
    done
    ;;
*)
    echo "usage: $0 up|down" >&2
    exit 1
    ;;
esac
