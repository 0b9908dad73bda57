#!/bin/sh
# Stand-in for the speech engine's training tool, which the control panel runs as adapt.bat with
# "<user>" <numVowels> <numDisc> [4-way suffix]. It trains nothing: when every sample the control
# panel requires is there, it joins the samples' files into the model files that it checks
# before running; otherwise it fails and writes nothing.
user=$1 vowels=$2 discs=$3 suffix=$4
dir="${VJPATH:-../../../vjlib}/data/users/$user"
if [ "$vowels" = 5 ]; then slots="0 1 2 3 8"; else slots=$(seq 0 $((vowels - 1))); fi
discSlots=$(seq 0 $((discs - 1)))

for sample in $(for i in $slots; do echo s_$i; done) $(for i in $discSlots; do echo d_$i; done); do
    for ext in mfcc power; do
        if [ ! -s "$dir/$sample.$ext" ]; then
            echo "adapt: $dir/$sample.$ext is missing" >&2
            exit 1
        fi
    done
done

cd "$dir" || exit 1
cat $(for i in $discSlots; do echo d_$i.mfcc; done) > d.hmmf
cat $(for i in $discSlots; do echo d_$i.zerocross; done) > d.zerocross
cat $(for i in $slots; do echo s_$i.power; done) > s$vowels.power
{ cat $(for i in $slots; do echo s_$i.mfcc; done); echo "4-way suffix: ${suffix:-none}"; } > s$vowels.wts
echo "adapt: trained $user with $vowels vowels and $discs disc sounds"
