/*
 * Checks that ReportSettings and UserInfo survive a round trip through GetAs64BaseString and
 * CreateFrom64BaseString, and that a payload of another type is rejected. Each round-trip test
 * encodes an instance, checks for the @@@ markers at both ends, decodes the string, casts the
 * result back and compares each constructor argument with its matching member.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Auction.CommonUtils.Tests
{
    public class SerializableAs64BaseStringTests
    {
        [Fact]
        public void ReportSettingsRoundTrips()
        {
            // The asserts below expect the constructor arguments to land, in order, in UserName,
            // PoolTimeout, RightMargin, LeftMargin and options.
            string s = new ReportSettings("ann", 30, 5, 7, "landscape").GetAs64BaseString();
            Assert.StartsWith("@@@", s);
            Assert.EndsWith("@@@", s);
            var back = (ReportSettings)SerializableAs64BaseString.CreateFrom64BaseString(s);
            Assert.Equal("ann", back.UserName);
            Assert.Equal(30, back.PoolTimeout);
            Assert.Equal(5, back.RightMargin);
            Assert.Equal(7, back.LeftMargin);
            Assert.Equal("landscape", back.options);
        }

        [Fact]
        public void UserInfoRoundTrips()
        {
            string s = new UserInfo("SN-1", "Auction", 2, "M-9").GetAs64BaseString();
            Assert.StartsWith("@@@", s);
            Assert.EndsWith("@@@", s);
            var back = (UserInfo)SerializableAs64BaseString.CreateFrom64BaseString(s);
            Assert.Equal("SN-1", back.SerNum);
            Assert.Equal("Auction", back.ProductName);
            Assert.Equal(2, back.LicLevel);
            Assert.Equal("M-9", back.MachineId);
        }

        [Fact]
        public void OtherTypeIsRefused()
        {
            var ms = new MemoryStream();
            new BinaryFormatter().Serialize(ms, new ArrayList { 1 });
            // Puts the same @@@ markers around Base64 bytes so the string has the expected framing
            // and decoding reaches the type check, where an ArrayList must raise a
            // SerializationException.
            string s = "@@@" + Convert.ToBase64String(ms.ToArray()) + "@@@";
            var e = Assert.Throws<SerializationException>(() => SerializableAs64BaseString.CreateFrom64BaseString(s));
            Assert.StartsWith("Type is not allowed", e.Message);
        }
    }
}
