/*
 * Checks the keypad and trigger settings. The hard keypad keeps three separate locks, full,
 * function and alpha, each set by its own call and read either singly or together through
 * KeyPadLock. The soft keypad states use Check.SetAndRead.
 */
using System;
using Talvavel.SystemAPI;
using Xunit;

namespace SystemAPI.Tests
{
    public class KeypadTests
    {
        [Fact]
        public void SoftKeypadKeysLock()
        {
            Check.SetAndRead(Member.SetKeyAlphaState, Member.GetKeyAlphaState, 1, 0);
            Check.SetAndRead(Member.SetKeyFuncKeyState, Member.GetKeyFuncKeyState, 0, 1);
        }

        [Fact]
        public void HardKeypadLocksAreReadBack()
        {
            Assert.Equal(1, Member.SetKeyPadFullKeyLock(1));
            // Locks take values other than 0 and 1; the function lock is set to 2 and read back as
            // 2.
            Assert.Equal(1, Member.SetKeyPadFuncKeyLock(2));
            Assert.Equal(1, Member.SetKeyPadAlphaKeyLock(0));

            // locked starts at 9 so a getter that writes nothing fails the assert.
            byte locked = 9;
            Assert.Equal(1, Member.GetKeyPadFullKeyState(ref locked));
            Assert.Equal(1, locked);
            Assert.Equal(1, Member.GetKeyPadFuncKeyLock(ref locked));
            Assert.Equal(2, locked);
            Member.KeyPadLock keylock = new Member.KeyPadLock();
            Assert.Equal(1, Member.GetKeyPadKeyLock(ref keylock));
            Assert.Equal(1, keylock.FullKey);
            Assert.Equal(2, keylock.FuncKey);
            Assert.Equal(0, keylock.AlphaKey);

            // Only the full and alpha locks change, so FuncKey staying 2 shows each setter touches
            // only its own lock.
            Member.SetKeyPadFullKeyLock(0);
            Member.SetKeyPadAlphaKeyLock(1);
            Member.GetKeyPadKeyLock(ref keylock);
            Assert.Equal(0, keylock.FullKey);
            Assert.Equal(2, keylock.FuncKey);
            Assert.Equal(1, keylock.AlphaKey);
        }

        [Fact]
        public void SensitivityIsSet()
        {
            UInt32 value = 0;
            // 2500 is inside the accepted range; SystemTests expects 5001 to be refused.
            Assert.Equal(1, Member.SetKeyPadSensitivity(2500));
            Assert.Equal(1, Member.GetKeyPadSensitivity(ref value));
            Assert.Equal(2500u, value);
        }

        [Fact]
        public void KeypadTypeIsRead()
        {
            byte layout = 9;
            Assert.Equal(1, Member.GetKeypadType(ref layout));
            // The type is only read here; the device reports 2.
            Assert.Equal(2, layout);
        }

        [Fact]
        public void TriggerLocksAndUnlocks()
        {
            byte state = 9;
            Assert.Equal(1, Member.SetTriggerLockON());
            Assert.Equal(1, Member.GetTriggerState(ref state));
            Assert.Equal(1, state);
            Assert.Equal(1, Member.SetTriggerLockOFF());
            Member.GetTriggerState(ref state);
            Assert.Equal(0, state);
        }
    }
}
