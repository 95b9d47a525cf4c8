// Stand-in for the sound-card mixer wrapper (WaveLib.AudioMixer). It has one wave-in device
// with one microphone line. The line's Mute is kept for the life of the process, and a line
// is printed each time it changes.
using System;
using System.Collections.Generic;

namespace WaveLib.AudioMixer
{
    public enum MixerType
    {
        WaveIn,
        WaveOut
    }

    public enum MIXERLINE_COMPONENTTYPE
    {
        SrcMicrophone = 0x1003
    }

    public class MixerDetail
    {
        public int DeviceId
        {
            get { return 0; }
        }
    }

    public class MixerLine
    {
        private static bool microphoneMute;

        public MIXERLINE_COMPONENTTYPE ComponentType
        {
            get { return MIXERLINE_COMPONENTTYPE.SrcMicrophone; }
        }

        public bool Mute
        {
            set
            {
                if (value != microphoneMute)
                {
                    microphoneMute = value;
                    Console.WriteLine("[Mixer] microphone mute={0}", value);
                }
            }
        }
    }

    public class MixerLines : List<MixerLine>
    {
    }

    public class Mixer
    {
        private readonly List<MixerDetail> devices = new List<MixerDetail>();
        private MixerLines userLines = new MixerLines();

        public Mixer(MixerType mixerType)
        {
            if (mixerType == MixerType.WaveIn)
            {
                devices.Add(new MixerDetail());
            }
        }

        public List<MixerDetail> Devices
        {
            get { return devices; }
        }

        public int DeviceId
        {
            set
            {
                userLines = new MixerLines();
                userLines.Add(new MixerLine());
            }
        }

        public MixerLines UserLines
        {
            get { return userLines; }
        }
    }
}
