/*
 * Checks Update and Register against the refusing service. Registration, ping and both checks give
 * false, while the version check gives an empty Version and Download gives null. Only the
 * file-name call gives a real answer.
 */
using System;
using Cybetec.Updater;
using Xunit;

public class UpdaterTests
{
    [Fact]
    public void RegisterKeyAndPingAreRefused()
    {
        Assert.False(Register.RegisterKey("KEY", DateTime.Today.AddYears(1), "12345678", "a@b.cz", ""));
        Assert.False(Register.Ping("KEY", "12345678", "1.0"));
    }

    [Fact]
    public void ChecksRefuseAndKeepVersionAndDownloadBehindThem()
    {
        Assert.False(Update.CheckLicense("", "hodnota"));
        Assert.False(Update.CheckModule("12345678", "hodnota", ""));
        Assert.False(Update.CheckLicense("12345678", "hodnota"));
        Assert.False(Update.CheckModule("12345678", "hodnota", "EET"));
        // new Version() is 0.0, the value given when no newer version is available.
        Assert.Equal(new Version(), Update.ProgramVersionCheck(new Version(1, 0), 1));
        Assert.Null(Update.Download());
    }

    [Fact]
    public void DownloadFileNameGivesTheNewestFileName()
    {
        // The expected name is the last file, in ordinal order, in the service's folder for this
        // program id.
        Assert.Equal("setup-1.1.txt", Update.DownloadFileName());
    }
}
