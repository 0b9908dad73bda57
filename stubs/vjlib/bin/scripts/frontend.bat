#!/bin/sh
# Stand-in for the speech engine's recording front end, which the control panel runs as
# frontend.bat. There is no microphone here: each feature file it is asked for gets a non-empty
# placeholder, and --outputFile gets a short placeholder WAV.
while [ $# -gt 0 ]; do
    case "$1" in
        --powerFile|--zerocrossFile|--mfccFile|--pitchFile)
            echo "placeholder ${1#--}" > "$2" || exit 1
            shift ;;
        --outputFile)
            cp "$(dirname "$0")/../../data/sound/vowel_0.wav" "$2" || exit 1
            shift ;;
    esac
    shift
done
