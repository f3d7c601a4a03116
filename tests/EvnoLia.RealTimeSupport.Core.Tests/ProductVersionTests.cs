using System;
using EvnoLia.RealTimeSupport.Core.Classes;
using Xunit;

namespace EvnoLia.RealTimeSupport.Core.Tests;

public class ProductVersionTests
{
    [Fact]
    public void VersionStringAndNumberConvertBothWays()
    {
        Assert.Equal(1002003004L, new ProductVersion("1.2.3.4").ToLong());
        Assert.Equal("1.2.3.4", new ProductVersion(1002003004L).ToString());
    }

    /// <summary>
    /// Each case fails for a different reason: only three parts, a non-numeric part, and a part
    /// above 999.
    /// </summary>
    [Theory]
    [InlineData("1.2.3")]
    [InlineData("1.2.x.4")]
    [InlineData("1.2.3.1000")]
    public void InvalidStringsAreRejected(string value)
    {
        Assert.Throws<ArgumentException>(() => ProductVersion.Parse(value));
        Assert.False(ProductVersion.TryParse(value, out var result));
        Assert.Equal(0L, result);
    }

    [Fact]
    public void TryParseRejectsNull()
    {
        Assert.False(ProductVersion.TryParse(null, out var result));
        Assert.Equal(0L, result);
    }

    [Fact]
    public void NumbersBeyondFourPartsAreRejected()
    {
        Assert.Throws<ArgumentOutOfRangeException>(() => new ProductVersion(-1L));
        Assert.Throws<ArgumentOutOfRangeException>(() => new ProductVersion(1_000_000_000_000L));
        // Each part at 999 gives the largest accepted number.
        Assert.Equal("999.999.999.999", new ProductVersion(999_999_999_999L).ToString());
    }
}
