/*
 * Checks the display settings: the backlight control struct and the per-power-source levels are
 * set and read back, the default, maximum and minimum presets overwrite them, and the simple
 * on/off settings go through Check.SetAndRead.
 */
using Talvavel.SystemAPI;
using Xunit;

namespace SystemAPI.Tests
{
    public class DisplayTests
    {
        [Fact]
        public void BacklightSettingsAreSetAndRestored()
        {
            Member.BklCtl bkl = new Member.BklCtl();
            bkl.batttimeout = 1500;
            bkl.lightlevel = 45;
            bkl.actimeout = 9000;
            bkl.aclightlevel = 90;
            bkl.backlightontap = 0;
            bkl.acbacklightontap = 1;
            bkl.usebattery = 0;
            bkl.useext = 1;
            Assert.Equal(1, Member.SetBacklightCTL(bkl));
            Member.BklCtl read = new Member.BklCtl();
            Assert.Equal(1, Member.GetBacklightCTL(ref read));
            Assert.Equal(bkl, read);

            // Every default checked below differs from the value set above, so the asserts show
            // the preset replaced them.
            Assert.Equal(1, Member.SetBacklightDefault());
            Member.GetBacklightCTL(ref read);
            Assert.Equal(3000u, read.batttimeout);
            Assert.Equal(60u, read.lightlevel);
            Assert.Equal(6000u, read.actimeout);
            Assert.Equal(80u, read.aclightlevel);
        }

        [Fact]
        public void BacklightLevelsFollowPowerSource()
        {
            byte level = 0;
            // The first argument selects the power source; sources 0 and 1 keep separate levels,
            // read back as 40 and 70.
            Assert.Equal(1, Member.SetBacklightLV(0, 40));
            Assert.Equal(1, Member.SetBacklightLV(1, 70));
            Assert.Equal(1, Member.GetBacklightLV(0, ref level));
            Assert.Equal(40, level);
            Assert.Equal(1, Member.GetBacklightLV(1, ref level));
            Assert.Equal(70, level);

            // Max and Min each set both sources at once, to 100 and 5.
            Assert.Equal(1, Member.SetBacklightMax());
            Member.GetBacklightLV(0, ref level);
            Assert.Equal(100, level);
            Member.GetBacklightLV(1, ref level);
            Assert.Equal(100, level);
            // 5 is the lowest level accepted; SystemTests expects 4 in BklCtl and 101 here to be
            // refused.
            Assert.Equal(1, Member.SetBacklightMin());
            Member.GetBacklightLV(0, ref level);
            Assert.Equal(5, level);
            Member.GetBacklightLV(1, ref level);
            Assert.Equal(5, level);
        }

        [Fact]
        public void BacklightTurnsOffAndOn()
        {
            Check.SetAndRead(Member.SetBacklightST, Member.GetBacklightST, 0, 1);
        }

        [Fact]
        public void TouchPanelLocks()
        {
            Check.SetAndRead(Member.SetTchLock, Member.GetTchLock, 1, 0);
        }

        [Fact]
        public void DisplayTypeIsSet()
        {
            // Types 2 and 1 are accepted; SystemTests expects 3 to be refused.
            Check.SetAndRead(Member.SetDisplayType, Member.GetDisplayType, 2, 1);
        }

        [Fact]
        public void TaskBarHides()
        {
            // Only the return values of the task bar calls are checked, since nothing here reads
            // them back.
            Assert.Equal(1, Member.SetTaskBarAlwaysHide(1));
            Assert.Equal(1, Member.SetTaskBarAutoHide(0));
        }
    }
}
