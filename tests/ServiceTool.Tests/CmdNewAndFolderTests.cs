/*
 * Checks that CmdNew accepts a response built the same way as itself and refuses broken ones. Also
 * checks that the portable device folder tree builds paths without its root and sums only the
 * sizes of files it holds directly.
 */
using System;
using Normevio;
using PortableDevices;
using Xunit;

namespace ServiceTool.Tests
{
    public class CmdNewAndFolderTests
    {
        private static readonly byte[] data = { 1, 2, 3, 4, 5 };

        [Fact]
        public void MatchingResponseYieldsItsData()
        {
            CmdNew cmd = new CmdNew(7, CmdAction.GiveMe, CmdDataType.Database, new byte[0]);
            Assert.Equal(40, cmd.ToArray().Length);
            // The response is built like the request but with a payload, so only the data differs.
            byte[] response = new CmdNew(7, CmdAction.GiveMe, CmdDataType.Database, data).ToArray();
            Assert.Equal(data, cmd.AnalyseResponseAndGetData(response));
        }

        [Fact]
        public void BrokenResponsesAreRefused()
        {
            CmdNew cmd = new CmdNew(7, CmdAction.TakeThis, CmdDataType.RootCertificate, data);
            byte[] good = cmd.ToArray();

            // Each broken copy changes one thing so that a single check fails: the start byte, the
            // length (one byte cut off), an inner byte the hash no longer matches, or the command
            // id in an otherwise valid response.
            byte[] start = (byte[])good.Clone();
            start[0] = 2;
            Assert.Contains("starting byte", Assert.Throws<Exception>(() => cmd.AnalyseResponseAndGetData(start)).Message);

            byte[] shortened = new byte[good.Length - 1];
            Array.Copy(good, shortened, shortened.Length);
            Assert.Contains("length", Assert.Throws<Exception>(() => cmd.AnalyseResponseAndGetData(shortened)).Message);

            byte[] changed = (byte[])good.Clone();
            changed[9] ^= 0xFF;
            Assert.Contains("hash", Assert.Throws<Exception>(() => cmd.AnalyseResponseAndGetData(changed)).Message);

            byte[] otherId = new CmdNew(8, CmdAction.TakeThis, CmdDataType.RootCertificate, data).ToArray();
            Assert.Contains("CmdId", Assert.Throws<Exception>(() => cmd.AnalyseResponseAndGetData(otherId)).Message);
        }

        [Fact]
        public void FolderPathLeavesRootOutAndSizeCountsDirectFiles()
        {
            PDeviceFolder root = new PDeviceFolder("DEVICE", "DEVICE");
            PDeviceFolder a = new PDeviceFolder("a", "A") { ParentFolder = root };
            PDeviceFolder b = new PDeviceFolder("b", "B") { ParentFolder = a };
            PDeviceFile f = new PDeviceFile("f", "log.tar.gz", 10) { ParentFolder = b };
            PDeviceFile top = new PDeviceFile("t", "top", 5) { ParentFolder = root };
            // The DEVICE root is left out, so a file two folders down gives A\B and a file
            // directly in the root gives an empty path.
            Assert.Equal("A\\B", f.GetFolderPath());
            Assert.Equal("A\\B", b.GetFolderPath());
            Assert.Equal("", top.GetFolderPath());
            Assert.Equal("gz", f.Extension);

            b.AddItem(f);
            b.AddItem(new PDeviceFile("g", "g", 5));
            b.AddItem(new PDeviceFolder("c", "C"));
            // Size adds f's 10 and g's 5; the subfolder C adds nothing.
            Assert.Equal(15UL, b.Size);
            b.RemoveItem(f);
            Assert.Equal(5UL, b.Size);
            // The lookup runs after f was removed, so this null does not show whether names match
            // case-insensitively.
            Assert.Null(b.FindFile("LOG.TAR.GZ"));
        }
    }
}
