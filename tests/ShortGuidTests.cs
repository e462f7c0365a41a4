/*
 * Tests ShortGuid through its uses: a GUID's 22-character text form, the implicit conversions
 * among Guid, string and ShortGuid, equality, and the rejection of malformed text and of the empty
 * GUID.
 */
using System;
using Xunit;

namespace Backend.Tests
{
    public class ShortGuidTests
    {
        [Fact]
        public void ConvertsBothWaysBetweenTextGuidAndShortGuid()
        {
            ShortGuid created = ShortGuid.NewShortGuid();
            Assert.Equal(22, created.Value.Length);
            // The pattern allows only letters, digits, '-' and '_', so no '+', '/' or '=' padding
            // may appear.
            Assert.Matches("^[-_a-zA-Z0-9]{22}$", created.Value);

            // Each implicit conversion goes one way; the round trips show that text and Guid agree
            // in both directions.
            Guid guid = created;
            ShortGuid fromGuid = guid;
            ShortGuid fromText = created.Value;
            string text = fromGuid;
            Assert.Equal(created.Value, text);
            Assert.Equal(guid, fromText.Guid);
            Assert.True(fromText == created);
            Assert.False(fromText != created);
            Assert.True(created.Equals(guid));
            Assert.True(created.Equals(created.Value));
            // A second NewShortGuid is expected to differ from the first.
            Assert.False(created.Equals(ShortGuid.NewShortGuid()));
        }

        [Fact]
        public void EncodesTheGuidBytesUrlSafe()
        {
            // These bytes are "+/+/..." in plain Base64.
            var guid = new Guid(new byte[] { 0xfb, 0xff, 0xbf, 0xfb, 0xff, 0xbf, 0xfb, 0xff, 0xbf, 0xfb, 0xff, 0xbf, 0xfb, 0xff, 0xbf, 0xfb });
            ShortGuid shortGuid = guid;
            Assert.Equal("_-_-_-_-_-_-_-_-_-_-_w", shortGuid.Value);
            Assert.Equal(guid, ((ShortGuid)"_-_-_-_-_-_-_-_-_-_-_w").Guid);
        }

        [Fact]
        public void RejectsBadTextAndTheEmptyGuid()
        {
            // Each of these conversions must throw FormatException, including the one from
            // Guid.Empty.
            Assert.Throws<FormatException>(() => { ShortGuid s = "tooShort"; });
            Assert.Throws<FormatException>(() => { ShortGuid s = "abcdefghijklmnopqrst+/"; });
            Assert.Throws<FormatException>(() => { ShortGuid s = Guid.Empty; });
        }
    }
}
