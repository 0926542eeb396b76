using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrimeVik.Core;
using BrimeVik.Service;
using BrimeVik.Service.Common;
using BrimeVik.Service.Entities.Request;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Service.Exceptions;
using BrimeVik.Service.Request.Avtivity;
using BrimeVik.Service.Request.Misc;
using BrimeVik.Service.Request.RfaFile;
using BrimeVik.Service.User;
using BrimeVik.Tools.OS;
using Xunit;

/// <summary>Starts the BrimeVik server stand-in in this process on a free port and points the service at it.</summary>
public class BrimeVikServerFixture : IDisposable
{
    public readonly BrimeVikServer.Server Server;

    public BrimeVikServerFixture()
    {
        // Binding to port 0 lets the OS choose a free port, and the probe is stopped at once so
        // the server can bind that same port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Server = new BrimeVikServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "brimevik-data.json"), port);
        Server.Start();
        SyvitixRuntime.Initialize(2019);
        // ServiceHost is set to the server's prefix before SyvitixServices.Initialize runs.
        Constants.ServiceHost = Server.Prefix;
        SyvitixServices.Initialize();
        VirtualUser.ClearVirtualUser();
    }

    /// <summary>
    /// xUnit disposes a class fixture once, after every test in the class has run, so the server
    /// stops only then.
    /// </summary>
    public void Dispose() { Server.Dispose(); }
}

public class BrimeVikServiceTests : IClassFixture<BrimeVikServerFixture>
{
    readonly BrimeVikServerFixture fixture;
    static SyvitixServices Services => SyvitixServices.Services;
    const RevitVersion R2019 = RevitVersion.Revit2019;

    public BrimeVikServiceTests(BrimeVikServerFixture fixture) { this.fixture = fixture; }

    /// <summary>
    /// Blocks on the sign-in; SignInValidateSignOut checks that the user returned here becomes
    /// UserManager.Manager.User.
    /// </summary>
    static UserEntity SignIn() => Services.SignInAsync("alice", "alice123").Result;

    [Fact]
    public void SignInValidateSignOut()
    {
        Exception error = null;
        // A wrong password does not throw: the task yields null and the
        // AuthenticationFailedException goes to the callback.
        Assert.Null(Services.SignInAsync("alice", "wrong", e => error = e).Result);
        Assert.IsType<AuthenticationFailedException>(error);
        var user = SignIn();
        Assert.Equal("Alice", user.Nickname);
        Assert.Same(user, UserManager.Manager.User);
        // The saved credential must hold the live session id, and DelCredential at the end removes
        // it again.
        UserManager.Manager.SaveCredential();
        Assert.Equal(user.SessionId, UserManager.Manager.GetSavedCredential().SessionId);
        Assert.Equal("1", Services.Validate().Id);
        Services.SignOut().Wait();
        Assert.False(UserManager.Manager.HasLoggedIn);
        Assert.Null(Services.Validate());
        UserManager.Manager.DelCredential();
    }

    [Fact]
    public void PublicCategoriesFilesAndSearch()
    {
        var roots = Services.GetPublicCategoryTree(R2019, null).Result;
        Assert.Equal(new[] { "1", "2", "3" }, roots.Select(c => c.CategoryId));
        // Page 2 at four per page covers items 5 to 8 of the 11 public files, which are ids 106 to
        // 109.
        var page = Services.GetPublicRfaFiles(R2019, 2, null, 4).Result;
        Assert.Equal(11, page.Page.TotalCount);
        Assert.Equal(new[] { "106", "107", "108", "109" }, page.List.Select(f => f.Id));
        Assert.Equal(3, Services.GetPublicRfaFiles(R2019, 1, 11).Result.List.Count);
        // A search reply carries the category tree of its hits as well as the files; all three
        // hits fall under one root with the single child 12.
        var found = Services.GetSearchRfaFiles(R2019, 1, null, "window", null).Result;
        Assert.Equal(3, found.List.Count);
        Assert.Equal("12", found.CategoryTrees.Single().Children.Single().CategoryId);
    }

    [Fact]
    public void PrivateFiles()
    {
        SignIn();
        Exception error = null;
        Assert.True(Services.FavouriteRfa(104, null).Result);
        // A second favourite of the same file yields null and reports RfaAlreadyExistsException
        // through the callback.
        Assert.Null(Services.FavouriteRfa(104, e => error = e).Result);
        Assert.IsType<RfaAlreadyExistsException>(error);
        Assert.True(Services.RenameRfa(104, "Shutter").Result);
        Assert.True(Services.MoveCategory(104, 21).Result);
        Assert.True(Services.MoveCategory(new List<long?> { 201, 202 }, 21).Result);
        // useCache: false forces a fresh listing so the rename and moves above show up; without it
        // a cached reply could be returned.
        var mine = Services.GetPrivateRfaFiles(R2019, 1, 21, useCache: false).Result.List;
        Assert.Equal(new[] { "104 Shutter", "201 My Office Door", "202 My Bay Window" }, mine.Select(f => f.Id + " " + f.Name));
        Assert.Equal(3, Services.GetPrivateCategoryTreeCount(R2019).Result.CategoryCounts.Single(c => c.CategoryId == 21).Count);
        Assert.True(Services.DeleteRfa(104).Result);
        Assert.True(Services.DeleteRfas(new long?[] { 201, 202 }).Result);
        Assert.Empty(Services.GetPrivateRfaFiles(R2019, 1, 21, useCache: false).Result.List);
    }

    [Fact]
    public void DownloadAddressAndFamilyTypes()
    {
        // Only the end of the address is compared, because its start holds the server's randomly
        // chosen port.
        Assert.EndsWith("files/rfa/5101/2018.rfa", Services.GetRfaDownloadAddress(101, R2019).Result);
        Assert.Equal(new[] { "M0921 900x2100", "M1021 1000x2100" }, Services.GetRfaFamilyTypes(101).Result);
    }

    [Fact]
    public void UploadOnceThenFoundByMd5()
    {
        SignIn();
        // A unique temp name keeps runs apart; 3000 bytes in 512-byte chunks means several chunks
        // are sent.
        var path = Path.Combine(Path.GetTempPath(), $"Upload {Guid.NewGuid():N}.rfa");
        File.WriteAllText(path, new string('f', 3000));
        var sent = 0;
        var id = Services.UploadFile(path, 512, total => sent = total);
        Assert.NotNull(id);
        Assert.True(sent > 3000);
        Assert.Equal(BrimeVik.Core.Entities.Business.ProcessStatus.Success, Services.CheckSourceFileStatus(new[] { id.Value }).Result.Single().Status);
        sent = 0;
        // The same content uploaded again returns the same id without sending data, so the
        // progress callback never runs and sent stays 0.
        Assert.Equal(id, Services.UploadFile(path, 512, total => sent = total));
        Assert.Equal(0, sent);
        File.Delete(path);
    }

    [Fact]
    public void UpgradeRibbonAndFeedback()
    {
        var upgrade = Services.CheckUpgrade("1.0.0");
        Assert.True(upgrade.HasUpgrade);
        Assert.Equal("1.2.0", upgrade.CloudVersion);
        Assert.False(Services.CheckUpgrade("1.2.0").HasUpgrade);
        Assert.Equal(3, Services.GetUICommands().Result.Count());
        Services.Feedback(FeedbackType.Place, "door placed");
        Assert.Contains(fixture.Server.Feedbacks, f => (string)f["event"] == "布置" && (string)f["content"] == "door placed");
    }

    [Theory]
    [InlineData("system.error", typeof(SystemErrorException))]
    [InlineData("no.such.code", typeof(UnknownException))]
    public void ErrorCodeMapsToItsException(string code, Type type)
    {
        // The handler gets a raw JSON body with no request; a known code maps to its exception, an
        // unknown one to UnknownException, and the reply's message becomes Exception.Message.
        var e = Assert.Throws(type, () => new BrimeVikResponseHandler().HandleResponse<string>(null, $"{{\"code\":\"{code}\",\"message\":\"m\"}}"));
        Assert.Equal("m", e.Message);
    }

    [Fact]
    public void ServerErrorsReachTheHandler()
    {
        SignIn();
        var errors = new List<Exception>();
        // Every call reports its failure through errors.Add instead of throwing, so the list holds
        // one exception per call in call order.
        Services.Send(new InviteCodeRequestData { InviteCode = "no such code" }, errors.Add);
        Services.Get<string>(new RfaFileDownloadRequestData(103, 2019), false, errors.Add);
        Services.Get<string>(new RfaFileDownloadRequestData(999, 2019), false, errors.Add);
        Services.Get<UpgradeEntity>(new UpgradeRequestData { Version = "0.9" }, false, errors.Add);
        Assert.Equal(new[] { typeof(InvalidArgumentException), typeof(RfaVersionNotFoundException), typeof(GetDownloadUrlFailedException), typeof(InvalidDesktopVersionException) },
            errors.Select(e => e.GetType()));
    }

    [Fact]
    public void ExpiredSignInDropsTheVirtualUser()
    {
        // A zero lifetime makes the session from this sign-in expire at once; finally restores 120
        // minutes so later sessions last.
        fixture.Server.SessionLifetime = TimeSpan.Zero;
        try { SignIn(); }
        finally { fixture.Server.SessionLifetime = TimeSpan.FromMinutes(120); }
        Exception error = null;
        // The expired session fails the next authenticated call and removes the stored
        // BrimeVikCredential, after which a fresh sign-in still works.
        Assert.Null(Services.Get<RfaFilePrivateCollectionEntity>(new PrivateRfaFileListRequestData { RevitVersion = 2019 }, false, e => error = e));
        Assert.IsType<AuthenticationFailedException>(error);
        Assert.Null(WindowsCredentialManager.Manager.ReadCredential("BrimeVikCredential").Item2);
        Assert.NotNull(SignIn());
    }

    [Fact]
    public void PublicListCacheUnlessForced()
    {
        var first = Services.GetPublicRfaFiles(R2019, 1, 22, 5).Result;
        RfaFileCollectionEntity cached = null;
        // Polls up to 100 times at 20 ms, about two seconds, until the very object of the first
        // reply comes back, allowing for the cache to be filled after that reply.
        for (var i = 0; i < 100 && !ReferenceEquals(cached, first); i++, Thread.Sleep(20))
            cached = Services.GetPublicRfaFiles(R2019, 1, 22, 5).Result;
        Assert.Same(first, cached);
        // useCache: false bypasses the cache and yields a new object.
        Assert.NotSame(first, Services.GetPublicRfaFiles(R2019, 1, 22, 5, useCache: false).Result);
    }
}
