#!/bin/sh
# Stand-in for the speech engine's pointer control, which the control panel runs as vj.bat. It
# moves no pointer and presses no key: it checks the user's model files, prints what it was asked
# for and exits; --outputFile gets a short placeholder WAV.
while [ $# -gt 1 ]; do
    case "$1" in
        --username) user=$2 ;;
        --numVowels) vowels=$2 ;;
        --controlType) control=$2 ;;
        --classMode) classifier=$2 ;;
        --doKalman) smoothing=$2 ;;
        --outputFile) output=$2 ;;
    esac
    shift 2
done

dir="${VJPATH:-../../../vjlib}/data/users/$user"
for model in d.hmmf d.zerocross s$vowels.power s$vowels.wts; do
    if [ ! -s "$dir/$model" ]; then
        echo "vj: $dir/$model is missing" >&2
        exit 1
    fi
done

echo "vj: user $user, $vowels vowels, control type $control, classifier $classifier, smoothing ${smoothing:-off}"
if [ -n "$output" ]; then
    cp "$(dirname "$0")/../../data/sound/vowel_0.wav" "$output" || exit 1
fi
