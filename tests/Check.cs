/*
 * Provides a set-then-read check for byte settings, expecting both the setter and the ref getter
 * to return 1.
 */
using System;
using Xunit;

namespace SystemAPI.Tests
{
    static class Check
    {
        public delegate int ByteGetter(ref byte value);

        // Each value, set in turn, is read back.
        public static void SetAndRead(Func<byte, int> set, ByteGetter get, params byte[] values)
        {
            foreach (byte value in values)
            {
                // 9 is outside every value passed in, so a getter that writes nothing fails.
                byte read = 9;
                Assert.Equal(1, set(value));
                Assert.Equal(1, get(ref read));
                Assert.Equal(value, read);
            }
        }
    }
}
