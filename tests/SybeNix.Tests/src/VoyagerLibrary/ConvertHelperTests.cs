/*
 * Checks lenient conversions: text that does not parse, or DBNull, gives the fallback; surrounding
 * spaces are trimmed; 1 and True read as true; null takes the boolean fallback; DBNull becomes a
 * null string; and 1:30 gives ninety minutes.
 */
using System;
using Ralvenor.VoyagerLibrary.Common;
using Xunit;

namespace SybeNix.Tests.VoyagerLibrary
{
    public class ConvertHelperTests
    {
        [Fact]
        public void Stored_values_that_are_missing_or_do_not_convert_give_the_fallback()
        {
            Assert.Equal(389, ConvertHelper.ToInt32("ldap", 389));
            Assert.Equal(389, ConvertHelper.ToInt32(DBNull.Value, 389));
            Assert.Equal(42, ConvertHelper.ToInt32(" 42 ", 389));
            Assert.True(ConvertHelper.ToBoolean("1"));
            Assert.True(ConvertHelper.ToBoolean("True"));
            Assert.True(ConvertHelper.ToBoolean(null, true));
            Assert.Null(ConvertHelper.ToString(DBNull.Value));
            Assert.Equal(TimeSpan.FromMinutes(90), ConvertHelper.ToTimeSpan("1:30"));
        }
    }
}
