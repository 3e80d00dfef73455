#!/usr/bin/env bash
# Plays rounds through the example host and compares the clock it prints.
cd "$(dirname "$0")/.." && dotnet build example || exit 1
b='Box 1796,14 108x30:'
want="Loading [Bopl Round Timer 1.0.0]
$b 00:00
$b 02:05
$b 02:05
$b 02:05
$b 02:05
$b 02:07
$b 02:07
$b 00:00"
got=$(printf 'end\nstart\nwait 125\npause\nwait 5\nresume\nwait 2\nend\nstart\nquit\nbogus\n' | dotnet run --project example --no-build)
[ "$got" = "$want" ] && echo '1 passed, 0 failed' && exit
diff <(echo "$want") <(echo "$got")
echo '0 passed, 1 failed'
exit 1
