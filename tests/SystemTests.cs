using System;
using Talvavel.SystemAPI;
using Xunit;

// The device stand-in's state and Member's error code are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SystemAPI.Tests
{
    public class SystemTests
    {
        [Fact]
        public void DeviceNameSetIsReadBack()
        {
            Assert.Equal(1, Member.SetSysDevName("PDA-07"));
            String name = null;
            Assert.Equal(1, Member.GetSysDevName(ref name));
            Assert.Equal("PDA-07", name);
        }
    }
}
