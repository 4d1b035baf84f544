/*
 * Checks the GPRS modem calls: power, SIM PIN entry and connection. A connection is made with
 * power on and is refused once power is off. The PIN result byte is 1 for an accepted PIN and 4
 * for a wrong one.
 */
using System;
using Talvavel.SystemAPI;
using Xunit;

namespace SystemAPI.Tests
{
    public class GprsTests
    {
        [Fact]
        public void GprsPowerSwitches()
        {
            Check.SetAndRead(Member.SetGprsPower, Member.GetGprsPower, 1, 0);
        }

        [Fact]
        public void GprsConnectsAndDisconnects()
        {
            byte pinResult = 0;
            int status = -1;
            Member.SetGprsPower(1);
            // The PIN is entered before connecting; its result is not checked in this test.
            Member.SetPINCode("2580", ref pinResult);
            Assert.Equal(1, Member.SetGPRSConnStatus(1, "Internet", "*99#", "", "", "internet", "", ""));
            Assert.Equal(1, Member.GetGPRSConnStatus(ref status));
            Assert.Equal(1, status);
            // Disconnecting with 0 takes the connection name, and the other strings may be null.
            Assert.Equal(1, Member.SetGPRSConnStatus(0, "Internet", null, null, null, null, null, null));
            Member.GetGPRSConnStatus(ref status);
            Assert.Equal(0, status);
        }

        [Fact]
        public void SimPinIsEnteredAndRead()
        {
            byte pinResult = 0;
            String pin = null;
            Assert.Equal(1, Member.SetPINCode("2580", ref pinResult));
            Assert.Equal(1, pinResult);
            // pinResult is reset so GetPINCode has to write it for the assert to pass.
            pinResult = 0;
            Assert.Equal(1, Member.GetPINCode(ref pin, ref pinResult));
            Assert.Equal(1, pinResult);
            Assert.Equal("2580", pin);
        }

        [Fact]
        public void WrongPinAndNoPowerAreRefused()
        {
            byte pinResult = 0;
            Assert.Equal(0, Member.SetPINCode("1111", ref pinResult));
            Assert.Equal(4, pinResult);
            Assert.NotEqual(0, Member.GetErrorCode());

            Member.SetGprsPower(0);
            Assert.Equal(0, Member.SetGPRSConnStatus(1, "Internet", "*99#", "", "", "internet", "", ""));
            Assert.NotEqual(0, Member.GetErrorCode());
            int status = -1;
            Member.GetGPRSConnStatus(ref status);
            // A refused connect leaves the status at 0.
            Assert.Equal(0, status);
        }
    }
}
