/*
 * Checks sound, vibration, buzzer, LED, button assignment and headset audio. Volume, vibrator
 * power, button assignment and wired headset state are read back; the other calls are checked only
 * by their return value.
 */
using System;
using Talvavel.SystemAPI;
using Xunit;

namespace SystemAPI.Tests
{
    public class PeripheralTests
    {
        [Fact]
        public void AudioVolumeAndMute()
        {
            UInt32 volume = 0;
            // Volume takes 0 to 255; SystemTests expects 256 and 300 to be refused.
            Assert.Equal(1, Member.SetAudioVolume(200));
            Assert.Equal(1, Member.GetAudioVolume(ref volume));
            Assert.Equal(200u, volume);
            Assert.Equal(1, Member.SetAudioMuteON());
            Assert.Equal(1, Member.SetAudioMuteOFF());
        }

        [Fact]
        public void VibratorSwitches()
        {
            Check.SetAndRead(Member.SetVibratorPower, Member.GetVibratorPower, 1, 0);
        }

        [Fact]
        public void BuzzerSoundsAndStops()
        {
            Assert.Equal(1, Member.SetBuzzerON(2700));
            Assert.Equal(1, Member.SetBuzzerOFF());
        }

        [Fact]
        public void LedTurnsOnAndOff()
        {
            Assert.Equal(1, Member.SetLEDLight(1, 1));
            Assert.Equal(1, Member.SetLEDLight(1, 0));
        }

        [Fact]
        public void ButtonAssignmentIsReadBack()
        {
            int keyCode = 0;
            String program = null;
            // Button 7 stores a key code and a program path, both returned by GetButtonAssignment;
            // SystemTests expects button 5 to be refused.
            Assert.Equal(1, Member.SetButtonAssignment(7, 0x70, "\\Windows\\scanner.exe"));
            Assert.Equal(1, Member.GetButtonAssignment(7, ref keyCode, ref program));
            Assert.Equal(0x70, keyCode);
            Assert.Equal("\\Windows\\scanner.exe", program);
        }

        [Fact]
        public void HeadsetAudioIsEnabled()
        {
            Assert.Equal(1, Member.EnableBTAudio(1));
            Assert.Equal(1, Member.EnableGsmBTHeadset(1));
            Assert.Equal(1, Member.EnableGsmAudioIn(1));
            Assert.Equal(1, Member.EnableGsmAudioOut(0));
        }

        [Fact]
        public void WiredHeadsetStateIsRead()
        {
            byte state = 9;
            Assert.Equal(1, Member.GetHeadsetState(ref state));
            // state starts at 9, so reading 0 shows the getter wrote it.
            Assert.Equal(0, state);
        }
    }
}
