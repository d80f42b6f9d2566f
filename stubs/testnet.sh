#!/bin/sh
# Stand-in for a real network: the project's own test hosts, two network namespaces behind the
# bridge wcbr0 (10.213.77.1/29) on this machine. wcdev1 (10.213.77.2) has a MAC whose prefix
# 08:00:27 is listed in oui.txt; wcdev2 (10.213.77.3) has a locally administered MAC. Needs root.
# Usage: testnet.sh up | down | off (takes wcdev2 off the network) | on (brings it back)
set -e
case "$1" in
up)
    "$0" down
    ip link add wcbr0 type bridge
    ip addr add 10.213.77.1/29 dev wcbr0
    ip link set wcbr0 up
    for n in 1 2; do
        ip netns add wcdev$n
        ip link add wcveth$n type veth peer name eth0 netns wcdev$n
        ip link set wcveth$n master wcbr0 up
        ip -n wcdev$n link set lo up
        ip -n wcdev$n addr add 10.213.77.$((n + 1))/29 dev eth0
    done
    ip -n wcdev1 link set eth0 address 08:00:27:77:00:02 up
    ip -n wcdev2 link set eth0 address 02:77:00:00:00:03 up
    ;;
down)
    for n in 1 2; do ip netns del wcdev$n 2>/dev/null || true; done
    ip link del wcbr0 2>/dev/null || true
    ;;
off) ip -n wcdev2 link set eth0 down ;;
on) ip -n wcdev2 link set eth0 up ;;
*) echo "usage: $0 up|down|off|on" >&2; exit 2 ;;
esac
