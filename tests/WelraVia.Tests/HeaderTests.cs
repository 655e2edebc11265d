/*
 * Checks CMailObject.ParseHeader on mails with a single header: an unknown charset throws, Date is
 * rewritten or emptied, and From and Subject are cut by Shift_JIS bytes.
 */
using System;
using Xunit;

namespace WelraVia.Tests
{
    /// <summary>
    /// The header rules that the list rests on, through CMailObject.ParseHeader.
    /// </summary>
    public class HeaderTests
    {
        /// <summary>
        /// Builds a mail holding only the given header, parses it and returns the rewritten value.
        /// </summary>
        private static string Parse(string vkey, string vvalue)
        {
            CMailObject mail = new CMailObject();
            mail.Header.Add(vkey, vvalue);
            mail.ParseHeader();
            return mail.Header[vkey];
        }

        [Fact]
        public void UnknownCharset_Throws_SoTheMessageIsLeftOut()
        {
            Assert.ThrowsAny<ArgumentException>(() => Parse("Subject", "=?x-no-such-charset?B?QUJD?="));
        }

        [Theory]
        [InlineData("Tue, 01 Dec 2026 10:00:00", "2026/12/01 10:00:00")]
        [InlineData("not a date", "")]
        public void Date_WithoutZoneAsWritten_BadIsEmpty(string vdate, string vexpected)
        {
            Assert.Equal(vexpected, Parse("Date", vdate));
        }

        [Theory]
        [InlineData("From", 30)]
        [InlineData("Subject", 80)]
        public void FromAndSubject_AreCutToShiftJisBytes_WithoutSplittingAFullWidthChar(string vkey, int vbytes)
        {
            // For 30 bytes, "a" plus fifteen 'あ' is 31 bytes, so one 'あ' goes; fifteen 'あ' alone
            // is exactly 30 bytes and stays.
            string text = "a" + new string('あ', vbytes / 2);
            Assert.Equal("a" + new string('あ', vbytes / 2 - 1), Parse(vkey, text));
            Assert.Equal(new string('あ', vbytes / 2), Parse(vkey, text.Substring(1)));
        }
    }
}
