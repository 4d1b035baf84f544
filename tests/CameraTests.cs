/*
 * Checks the camera calls: the camera has to be enabled before preview or still capture is
 * accepted, and preview and still-capture settings are stored as whole structs and read back
 * equal. Still capture writes a 24-bit BMP into the caller's buffer and also saves it under the
 * path and file name held in PicState. Camera state lasts beyond each test, so the tests turn it
 * off again.
 */
using System;
using System.IO;
using DataType;
using Talvavel.SystemAPI;
using Xunit;

namespace SystemAPI.Tests
{
    public class CameraTests
    {
        [Fact]
        public void PreviewStateIsSet()
        {
            Assert.Equal(1, Member.EnableCamera(1));
            Assert.Equal(1, Member.EnablePreview(1));
            Member.CamState cam = new Member.CamState();
            cam.PosX = 10;
            cam.PosY = 20;
            cam.FlashLight = 1;
            cam.AutoExposure = 2;
            cam.AutoWhiteBalance = 1;
            cam.Feature = 5;
            Assert.Equal(1, Member.SetPreviewState(ref cam));
            Member.CamState read = new Member.CamState();
            Assert.Equal(1, Member.GetPreviewState(ref read));
            // Assert.Equal on structs compares every field, so each value set above has to come
            // back unchanged.
            Assert.Equal(cam, read);
            Assert.Equal(1, Member.EnablePreview(0));
            Assert.Equal(1, Member.EnableCamera(0));
        }

        [Fact]
        public void StillCaptureFillsBufferAndSavesFile()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            try
            {
                Member.PicState pic = new Member.PicState();
                pic.ResX = 4;
                pic.ResY = 2;
                pic.AutoWhiteBalance = 1;
                pic.ImageFormat = 3;
                pic.lpPathName = folder;
                pic.PathSize = folder.Length;
                pic.lpFileName = "shot.bmp";
                pic.FileSize = 8;
                Assert.Equal(1, Member.SetStillCaptureState(ref pic));
                Member.PicState read = new Member.PicState();
                Assert.Equal(1, Member.GetStillCaptureState(ref read));
                Assert.Equal(pic, read);

                Member.EnableCamera(1);
                byte[] buffer = new byte[200];
                // A 4 by 2 image at 3 bytes a pixel is 24 data bytes after a 54-byte header, 78
                // bytes in all, which fits the 200-byte buffer.
                Assert.Equal(1, Member.StartStillCapture(buffer, 0));
                // 54 header bytes, then two rows of 4 pixels of 3 bytes each.
                Assert.Equal((byte)'B', buffer[0]);
                Assert.Equal((byte)'M', buffer[1]);
                // Offset 2 holds the total size, 54 + 2 × 12 = 78; each 12-byte row is already a
                // multiple of 4, so no row padding is added. Offsets 18, 22 and 28 hold width,
                // height and bits per pixel.
                Assert.Equal(78, BitConverter.ToInt32(buffer, 2));
                Assert.Equal(4, BitConverter.ToInt32(buffer, 18));
                Assert.Equal(2, BitConverter.ToInt32(buffer, 22));
                Assert.Equal(24, BitConverter.ToInt16(buffer, 28));
                byte[] saved = File.ReadAllBytes(Path.Combine(folder, "shot.bmp"));
                // Only the image part of the buffer is compared with the saved file.
                Assert.Equal(buffer[..78], saved);

                // The format is checked at capture time: with ImageFormat 1, StartStillCapture
                // returns 0 and sets ERROR_PARAMETER.
                pic.ImageFormat = 1;
                Member.SetStillCaptureState(ref pic);
                Assert.Equal(0, Member.StartStillCapture(buffer, 0));
                Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());
            }
            finally
            {
                // Turned off in finally so later tests start with the camera disabled.
                Member.EnableCamera(0);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CameraOffRefusesPreviewAndCapture()
        {
            // With the camera off, preview and capture are both refused and each sets a nonzero
            // error code.
            Member.EnableCamera(0);
            Assert.Equal(0, Member.EnablePreview(1));
            Assert.NotEqual(0, Member.GetErrorCode());
            Assert.Equal(0, Member.StartStillCapture(new byte[200], 0));
            Assert.NotEqual(0, Member.GetErrorCode());
        }
    }
}
