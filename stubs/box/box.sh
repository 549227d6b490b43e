#!/bin/bash
# The FennoTro box stand-in inside netns "box" (../lan.sh): vsftpd
# on ADDRESS:7021 (plain) and :7023 (implicit TLS, self-signed certificate made at start) storing
# into STORE, and discover.py answering iDiscover datagrams on UDP 9904.
#   stubs/box/box.sh start|stop [settings]    settings: box.conf (default), box2.conf, ...
# Needs Debian's vsftpd and libpam-pwdfile (apt-get install -y vsftpd libpam-pwdfile), openssl
# and python3.
set -e
dir=$(cd "$(dirname "$0")" && pwd)
conf=$(realpath "${2:-$dir/box.conf}")
. "$conf"
run=/tmp/fennotro-run/$NAME
# PAM looks service names up in lower case.
pam=fennotro$LAN-${NAME,,}

announce() {
	(set -a; . "$conf"; ip netns exec box$LAN python3 "$dir/discover.py" $1) || true
}

stop() {
	[ -f "$run/discover.pid" ] && announce 301
	for p in "$run"/*.pid; do
		[ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null || true
		rm -f "$p"
	done
	rm -f "/etc/pam.d/$pam"
}

case "$1" in
start)
	stop
	"$dir/../lan.sh" up
	ip -n box$LAN addr show dev veth-box | grep -qw "$ADDRESS" || ip -n box$LAN addr add "$ADDRESS/24" dev veth-box
	mkdir -p "$run/empty" "$STORE"
	chown ftp "$STORE"
	openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj "/CN=$NAME" \
		-keyout "$run/box.key" -out "$run/box.pem" 2>/dev/null
	# The one login of the settings, which vsftpd maps to the system user ftp.
	echo "$FTP_USER:$(openssl passwd -6 "$FTP_PASSWORD")" > "$run/passwd"
	printf 'auth required pam_pwdfile.so pwdfile=%s\naccount required pam_permit.so\n' "$run/passwd" > "/etc/pam.d/$pam"
	cat > "$run/ftp.conf" <<-END
	listen=YES
	listen_ipv6=NO
	background=NO
	listen_address=$ADDRESS
	anonymous_enable=NO
	local_enable=YES
	guest_enable=YES
	guest_username=ftp
	virtual_use_local_privs=YES
	write_enable=YES
	local_umask=022
	local_root=$STORE
	chroot_local_user=YES
	allow_writeable_chroot=YES
	pam_service_name=$pam
	secure_chroot_dir=$run/empty
	listen_port=7021
	END
	sed 's/^listen_port=.*/listen_port=7023/' "$run/ftp.conf" > "$run/ftps.conf"
	cat >> "$run/ftps.conf" <<-END
	ssl_enable=YES
	implicit_ssl=YES
	rsa_cert_file=$run/box.pem
	rsa_private_key_file=$run/box.key
	require_ssl_reuse=NO
	ssl_ciphers=HIGH
	END
	for c in ftp ftps; do
		ip netns exec box$LAN vsftpd "$run/$c.conf" </dev/null >>"$run/box.log" 2>&1 &
		echo $! > "$run/$c.pid"
	done
	(set -a; . "$conf"; exec ip netns exec box$LAN python3 "$dir/discover.py") </dev/null >>"$run/box.log" 2>&1 &
	echo $! > "$run/discover.pid"
	# The box is up once its discovery responder listens (up to 5 s).
	for i in $(seq 50); do
		ip netns exec box$LAN ss -ulnp | grep -q "pid=$(cat "$run/discover.pid")," && break
		sleep 0.1
	done
	announce 201
	;;
stop)
	stop
	;;
*)
	echo "usage: $0 start|stop [settings]" >&2
	exit 2
	;;
esac
