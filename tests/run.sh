#!/usr/bin/env bash
# Runs each built program from the root through the card's stand-in (stubs/), in a terminal
# that answers its key prompt, and checks its exit code, its own line and the stand-in's close line.
cd "$(dirname "$0")/.." || exit 2
export LD_LIBRARY_PATH=stubs
passed=0 failed=0

do_one_point=001_part/src/bin/Debug/net10.0/do_one_point.dll
ai_oneshot=002_WinCSharp/src/spci-sdk/WinCSharp/SPCI_API_CSHARP_ALL/SPCI_API_CSHARP_ALL/bin/Debug/net10.0/SPCI_API_CSHARP_ALL.dll
ao_waveform=003_part/src/bin/Debug/net10.0/ao_waveform_infinite_non_circulation.dll
do_waveform=004_dowaveforminfinitenoncirculation/src/prj/do_waveform_infinite_non_circulation/do_waveform_infinite_non_circulation/bin/Debug/net10.0/do_waveform_infinite_non_circulation.dll

# run PROGRAM: keeps what it prints in $out and its exit code in $code
run() { out=$(printf q | script -qec "dotnet $1" /dev/null); code=$?; }

result() { # NAME PROBLEM: passes when PROBLEM is empty
    if [ -z "$2" ]; then echo "PASS $1"; passed=$((passed + 1))
    else echo "FAIL $1: $2"; failed=$((failed + 1)); fi
}

# expect NAME PROGRAM TEXT...: the program exits with 0 and prints each TEXT
expect() {
    local name=$1 problem='' t
    run "$2"; shift 2
    [ "$code" = 0 ] || problem="exit code $code"
    for t in "$@"; do grep -qF -- "$t" <<<"$out" || problem+=" no '$t'"; done
    result "$name" "$problem${problem:+ in: $out}"
}

expect do_one_point "$do_one_point" 'Success.' 'DO 0xffffffff'
expect ai_oneshot "$ai_oneshot" 'GetAiData Success.' 'AI 8000 samples read'
expect ao_waveform_infinite_non_circulation "$ao_waveform" 'AO0 11000 samples' 'stream left running: no'
expect do_waveform_infinite_non_circulation "$do_waveform" 'DO FIFO 11000 words' 'stream left running: no'

# With no card each program ends at OpenDevice: no success line, no close line,
# and the three that return OpenDevice's result exit non-zero.
problem=''
for p in do_one_point ai_oneshot ao_waveform do_waveform; do
    SPCIDEV_CARDS=0 run "${!p}"
    grep -qE 'Success\.|closed:' <<<"$out" && problem+=" $p printed: $out"
    [ $p = do_one_point ] || [ "$code" != 0 ] || problem+=" $p exit code 0"
done
result no_card "$problem"

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
