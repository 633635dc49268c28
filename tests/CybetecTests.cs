/*
 * Checks LicenseValidator in two ways. The plain signature is the processor id and the key joined
 * by a semicolon. With the key in use, no signature validates and signing throws.
 */
using System;
using Cybetec;
using Xunit;

public class CybetecTests
{
    [Fact]
    public void PlainSignatureJoinsTheProcessorIdAndTheKey()
    {
        string[] parts = LicenseValidator.PlainSignature("KEY").Split(';');
        Assert.NotEmpty(parts[0]);
        Assert.Equal("KEY", parts[1]);
    }

    [Fact]
    public void PlaceholderKeyRefusesEverySignatureAndSignsNothing()
    {
        Assert.False(LicenseValidator.HasValidLicense("", "KEY"));
        Assert.False(LicenseValidator.HasValidLicense("c2ln", "KEY"));
        // Signing throws FormatException instead of returning a signature.
        Assert.Throws<FormatException>(() => LicenseValidator.Signature("x"));
    }
}
