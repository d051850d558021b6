-- Debian's prosody as the chat server for BririDor's runs and tests: host "localhost", XMPP over
-- TLS from the first byte on port 5223 (where the program connects), users in one shared roster
-- group so they see each other, stanzas large enough for Base64 images. start.sh puts the run's
-- folder in place of @DIR@.
pidfile = "@DIR@/prosody.pid"
data_path = "@DIR@/data"
log = { info = "@DIR@/prosody.log" }

modules_enabled = { "roster", "saslauth", "tls", "disco", "posix", "groups" }
modules_disabled = { "s2s" }
authentication = "internal_plain"
allow_registration = false

interfaces = { "127.0.0.1", "::1" }
c2s_ports = { }
s2s_ports = { }
c2s_direct_tls_ports = { 5223 }
c2s_stanza_size_limit = 16 * 1024 * 1024
certificates = "@DIR@"
ssl = { certificate = "@DIR@/localhost.crt", key = "@DIR@/localhost.key" }

groups_file = "@DIR@/groups.txt"

VirtualHost "localhost"
