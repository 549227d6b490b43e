#!/bin/bash
# The project's own small LAN: two network namespaces joined by a veth pair,
# "pc" (10.77.0.1/24, the computer the programs run on) and "box" (10.77.0.2/24, where the box
# stand-in runs). Broadcasts and connections made inside them never reach the machine's network.
#   stubs/lan.sh up      make the namespaces (nothing happens when they exist)
#   stubs/lan.sh down    remove them
#   ip netns exec pc <command>    runs a program on the computer's side
# With LAN=<n> set, the namespaces are pc<n> and box<n>, so that several runs can stand side by side.
set -e
pc=pc$LAN
box=box$LAN
case "$1" in
up)
	ip netns list | grep -qw $pc && exit 0
	ip netns add $pc
	ip netns add $box
	ip -n $pc link add veth-pc type veth peer name veth-box netns $box
	ip -n $pc addr add 10.77.0.1/24 broadcast 10.77.0.255 dev veth-pc
	ip -n $box addr add 10.77.0.2/24 broadcast 10.77.0.255 dev veth-box
	for ns in pc box; do
		ip -n $ns$LAN link set lo up
		ip -n $ns$LAN link set veth-$ns up
	done
	;;
down)
	ip netns del $pc 2>/dev/null || true
	ip netns del $box 2>/dev/null || true
	;;
*)
	echo "usage: $0 up|down" >&2
	exit 2
	;;
esac
