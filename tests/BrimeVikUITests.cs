using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using BrimeVik.Core;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Service.User;
using BrimeVik.UI.Adapter;
using BrimeVik.UI.Managers;
using BrimeVik.UI.Models;
using BrimeVik.UI.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ObneTor;
using ObneTor.Service;
using Xunit;

/// <summary>
/// Runs BrimeVik.UI's test bodies in an AppDomain of their own, beside the ObneTor server stand-in: their gateway and
/// user stay apart from the other tests, and BrimeVik.UI, whose WPF types don't load under Mono, stays out of the
/// tests' own domain (which reflects over every BrimeVik assembly).
/// </summary>
public class BrimeVikUIFixture : IDisposable
{
    /// <summary>
    /// The new domain copies the current domain's setup information, so it loads the test
    /// assemblies from the same base directory.
    /// </summary>
    readonly AppDomain domain = AppDomain.CreateDomain("BrimeVik.UI", null, AppDomain.CurrentDomain.SetupInformation);
    readonly Runner runner;
    /// <summary>
    /// Runner derives from MarshalByRefObject, so runner is a proxy and every Run call executes
    /// inside the new domain.
    /// </summary>
    public BrimeVikUIFixture() { runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName); }
    /// <summary>
    /// Run returns null for a passing body, otherwise the failure text.
    /// </summary>
    public void Run(string body) { var error = runner.Run(body); if (error != null) throw new Xunit.Sdk.XunitException(error); }
    /// <summary>
    /// The server is stopped through the proxy before its domain is unloaded.
    /// </summary>
    public void Dispose() { runner.Stop(); AppDomain.Unload(domain); }

    public class Runner : MarshalByRefObject
    {
        /// <summary>
        /// Created together with the Runner, so a single server serves every body run in this
        /// domain.
        /// </summary>
        readonly ObneTorServerFixture server = new ObneTorServerFixture();
        public Runner()
        {
            // the runtime is set before its log file opens, and the tests' own domain holds today's log file
            try { SyvitixRuntime.Initialize(2019); } catch (IOException) { }
        }
        public void Stop() { server.Dispose(); }
        public string Run(string body)
        {
            // The body must be a non-public static method of BrimeVikUITests. A void body gives
            // null from the as-cast and is finished once Invoke returns, while an async one is
            // waited on synchronously. Invoke wraps a thrown exception in
            // TargetInvocationException, so its inner exception is reported, and GetResult
            // rethrows a task's own exception, which the second catch takes.
            try { (typeof(BrimeVikUITests).GetMethod(body, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null) as Task)?.GetAwaiter().GetResult(); return null; }
            catch (TargetInvocationException e) { return e.InnerException.ToString(); }
            catch (Exception e) { return e.ToString(); }
        }
    }
}

/// <summary>The logic under BrimeVik.UI's view models (WPF itself does not load under Mono).</summary>
public class BrimeVikUITests : IClassFixture<BrimeVikUIFixture>
{
    readonly BrimeVikUIFixture ui;
    public BrimeVikUITests(BrimeVikUIFixture ui) { this.ui = ui; }

    /// <summary>
    /// nameof keeps each fact tied to the body method it runs.
    /// </summary>
    [Fact] public void LoginGivesTheUserTokenAndCompany() => ui.Run(nameof(Login));
    [Fact] public void PublicCategoriesListingSearchAndVersionTags() => ui.Run(nameof(PublicLibrary));
    [Fact] public void PagerKeepsThePageInRangeAndFoldsPages() => ui.Run(nameof(Pager));
    [Fact] public void CompanyTreeOfModelTypesOrgsAndSuppliers() => ui.Run(nameof(CompanyTree));
    [Fact] public void PlaceDownloadsTheFamilyOrSaysThePointsAreShort() => ui.Run(nameof(PlaceFamily));

    /// <summary>Signs in as LoginViewModel does: the user from the reply, its token on the gateway.</summary>
    static async Task<UserEntity> SignIn(string email, string password)
    {
        var user = TypeAdapter.ToUserEntity(await PmUsers.login(new PmUser { email = email, password = password }, null));
        // The token goes on the gateway so later CRUD calls are made as this user, and the user
        // goes on UserManager for code that reads the current user.
        Gateway.SetAccessToken(new AccessToken { id = user.AccessToken });
        UserManager.Manager.User = user;
        return user;
    }

    static async Task Login()
    {
        var user = await SignIn("alice@example.com", "alice123");
        // The adapter fills SessionId with the same access token.
        Assert.Equal(user.AccessToken, user.SessionId);
        Assert.Equal(("u1", "Alice", "c1"), (user.Id, user.Nickname, user.CompanyInfoId));
        // The company is fetched through the gateway by the user's CompanyInfoId.
        Assert.Equal(1, (await CRUDInterface<PmCompany>.FindById(user.CompanyInfoId)).status);
        // no name: the nickname falls back to the mobile, then the e-mail
        Assert.Equal("b@x", TypeAdapter.ToUserEntity(JObject.Parse("{id:'s',user:{email:'b@x'}}")).Nickname);
    }

    /// <summary>
    /// A page of families as PublicViewModel lists it, for the where-clause it builds (the view model's WPF facades don't
    /// load under Mono); the count of the where-clause alone is the same.
    /// </summary>
    static async Task<List<RfaFileEntity>> PublicFamilies(JObject where)
    {
        // Skip 0 with Limit 30 is the first page, so the equality with Count below holds only
        // while fewer than 30 files match.
        var filter = JObject.FromObject(new { Skip = 0, Limit = 30, Include = new[] { "tag" }, Sort = "heatCount DESC", Where = where });
        var files = (await CRUDInterface<PmModelFile>.Find(filter.ToString())).Select(f => f.ToRfaFileEntity()).ToList();
        // Count takes the bare where-clause, while Find takes the whole filter around it.
        Assert.Equal(files.Count, await CRUDInterface<PmModelFile>.Count(where.ToString()));
        return files;
    }

    static async Task PublicLibrary()
    {
        await SignIn("alice@example.com", "alice123");
        // An empty filter fetches every category; the adapter nests them into roots, and a leaf's
        // Children stays null rather than empty.
        var roots = (await CRUDInterface<PmCategory>.Find("")).ToCategoryTreeNodeEntities();
        Assert.Equal(new[] { "Doors", "Windows", "Furniture" }, roots.Select(r => r.NameZh));
        Assert.Equal("A0101", roots[0].Children.Single().Code);
        Assert.Null(roots[0].Children[0].Children);
        // For 2019 only tag t1 is compatible, while null returns every tag.
        var compatible = await BimServer.Instance.GetCompatibleVersionTags(2019);
        Assert.Equal(new[] { "t1" }, compatible);
        var all = await BimServer.Instance.GetCompatibleVersionTags(null);
        Assert.Equal(new[] { "t1", "t2" }, all);
        // the Doors tab, compatible models only: its code is a prefix of its sub-category's
        var doors = await PublicFamilies(JObject.FromObject(new { IsDeleted = 2, Status = 4, Type = 1, TypeExt = "rfa", Tag = new { like = roots[0].Code }, CompatibleVersionTags = new { inq = compatible } }));
        // Only the single door matches: the like on the root's code reaches its sub-category's
        // tag, and the inq on 2019-compatible tags leaves out the 2020 double door.
        Assert.Equal(("Single door", 2019), (doors.Single().Name, doors.Single().Version));
        // This search widens IsDeleted to anything but 0 and takes every version tag; options "i"
        // makes the name match case-insensitive, so "DOOR" finds both doors.
        var search = JObject.FromObject(new { IsDeleted = new { neq = 0 }, Status = 4, Type = 1, TypeExt = "rfa", Name = new { like = "DOOR", options = "i" }, CompatibleVersionTags = new { inq = all } });
        // getCatByMfFilter returns JSON of nested categories that hold the matches, which the
        // nested variant of the adapter turns into a tree.
        var found = await PmCategories.getCatByMfFilter(JObject.FromObject(new { Where = search }).ToString());
        var tree = JsonConvert.DeserializeObject<IList<PmCategory>>(found).ToCategoryTreeNodeEntitiesFromNested();
        Assert.Equal("Wooden doors", tree.Single(c => c.NameZh == "Doors").Children.Single().NameZh);
        // The order follows the filter's heatCount DESC sort.
        Assert.Equal(new[] { ("Single door", 2019), ("Double door", 2020) }, (await PublicFamilies(search)).Select(f => (f.Name, f.Version)));
    }

    static void Pager()
    {
        var pager = new PagerViewModel();
        // OnInitialized comes before the counts are set.
        pager.OnInitialized();
        pager.ItemsCount = 300;
        pager.CurrentPage = 9;
        // With page 9 shown, the window runs 5 to 9, so the pages in front are folded and none
        // after it.
        Assert.Equal(new[] { 5, 6, 7, 8, 9 }, pager.PageArray);
        Assert.True(pager.FoldPagesFront && !pager.FoldPagesAfter);
        pager.CurrentPage = 42;
        // An out-of-range page is clamped to the last one; 300 items end at page 10, so a page
        // holds 30 items.
        Assert.Equal(10, pager.CurrentPage);
        Assert.False(pager.HasNextPage);
        pager.ItemsCount = 0;
        pager.CurrentPage = 5;
        // With no items the page falls back to 1 and there are no page buttons.
        Assert.Equal(1, pager.CurrentPage);
        Assert.Empty(pager.PageArray);
    }

    static async Task CompanyTree()
    {
        var user = await SignIn("alice@example.com", "alice123");
        // Model types are filtered to company c1 by a where object; the adapter marks them
        // MODEL_TYPE and nests the child type under its parent.
        var types = TypeAdapter.ToCategoryTreeNodeEntities(await CRUDInterface<PmCompanyModelType>.Find(JsonConvert.SerializeObject(new { where = new { companyInfoId = "c1" } })));
        Assert.Equal(("Doors and windows", CategoryTreeType.MODEL_TYPE), (types.Single().NameZh, types.Single().Type));
        Assert.Equal("Fire doors", types.Single().Children.Single().NameZh);
        var orgs = TypeAdapter.ToCategoryTreeNodeEntities(await PmCompanyOrgs.getByCompanyId("c1", false, false, null));
        Assert.Equal(("Design", CategoryTreeType.ORGNIZATION), (orgs.Single().Children.Single().NameZh, orgs.Single().Children.Single().Type));
        var groups = TypeAdapter.ToCategoryTreeNodeEntities(await PmCompanySuppliers.getGroups("c1"));
        Assert.Equal(new[] { "Glazing", "Structure" }, groups.Select(g => g.NameZh));
        // The reply holds the applications in a data array; the adapter turns one into a COMPANY
        // node whose CategoryId is the supplier company and whose ParentId is its group.
        var applies = await PmCompanySuppliers.getSupplierApply(new { enable = true, status = 1, applierId = "c1" });
        var apply = TypeAdapter.SupplierApplyToCategoryTreeNodeEntity((JObject)applies.Value<JArray>("data").Single());
        Assert.Equal(("c2", "g1", "Contoso Glass", CategoryTreeType.COMPANY), (apply.CategoryId, apply.ParentId, apply.NameZh, apply.Type));
        // the library's families as CompanyViewModel asks for them: the whole library, then the supplier's
        var q = JObject.FromObject(new { companyInfoId = "c1", del = new { inq = new[] { 3, 4, 6 } }, status = new { neq = 0 }, enable = 1, fileType = "rfa", tag = new { inq = await BimServer.Instance.GetCompatibleVersionTags(2019) } });
        Assert.Equal(2, await CRUDInterface<PmModelFile>.Count(q.ToString()));
        // Adding the uploader's company narrows the same where to the supplier's files, leaving
        // one of the two.
        q.Add("uploadeByCompanyId", apply.CategoryId);
        var files = await CRUDInterface<PmModelFile>.Find(JObject.FromObject(new { skip = 0, limit = 30, fields = new[] { "tag" }, order = "uploadDate DESC", where = q }).ToString());
        Assert.Equal("Casement window", files.Single().ToRfaFileEntity().Name);
        // the tree CompanyViewModel builds for a company without organisations: an empty organisation root
        var vm = new CompanyViewModel();
        vm.OnInitialized();
        // The current user is swapped for one of company c3 with the same token; the assertions
        // below expect the tree built for c3.
        UserManager.Manager.User = new UserEntity { Id = user.Id, AccessToken = user.AccessToken, SessionId = "c3", CompanyInfoId = "c3" };
        // The view model loads asynchronously, so this polls up to 50 times at 100 ms, five
        // seconds in all, until Model is set and IsLoading is cleared.
        for (var i = 0; i < 50 && (vm.Model == null || vm.IsLoading); i++) await Task.Delay(100);
        Assert.Empty(vm.CategoryTree[1].Children);
        Assert.True(vm.Model != null && !vm.IsLoading);
    }

    /// <summary>PlaceFamily as a facade's PlaceCommand calls it; the callback ends the placing.</summary>
    static Task<string> Place(RfaFileEntity file)
    {
        // The completion source turns the callback into an awaitable result: PlaceFamilyAction
        // records the path handed to placement, and the completion callback resolves with it, or
        // with null when no path was handed over.
        var done = new TaskCompletionSource<string>();
        string placed = null;
        SyvitixViewManager.Manager.PlaceFamilyAction = p => placed = p;
        SyvitixViewManager.Manager.PlaceFamily(file, () => done.SetResult(placed));
        return done.Task;
    }

    static async Task PlaceFamily()
    {
        var messages = new List<PopupMessageModel>();
        // Messages raised while placing are collected; the handler is detached in finally so it
        // does not stay on the shared MessageManager.
        EventHandler<BrimeVik.UI.Events.NewMessageEventArgs> onMessage = (s, e) => messages.Add(e.Message);
        MessageManager.Manager.NewMessage += onMessage;
        try
        {
            await SignIn("alice@example.com", "alice123");
            // The first user's placement downloads the family to a file named after it with .rfa
            // and raises no message.
            var path = await Place((await CRUDInterface<PmModelFile>.FindById("m1")).ToRfaFileEntity());
            Assert.True(File.Exists(path));
            Assert.Equal("Single door.rfa", Path.GetFileName(path));
            Assert.Empty(messages);
            // The second user's placement completes with null and raises exactly one message, of
            // type Error.
            await SignIn("bob@example.com", "bob123");
            Assert.Null(await Place((await CRUDInterface<PmModelFile>.FindById("m2")).ToRfaFileEntity()));
            Assert.Equal(MessageType.Error, messages.Single().Type);
        }
        finally
        {
            MessageManager.Manager.NewMessage -= onMessage;
            // The action lives on the shared view manager, so it is cleared for later bodies.
            SyvitixViewManager.Manager.PlaceFamilyAction = null;
        }
    }
}
