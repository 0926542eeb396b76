/*
 * Runs the chosen BrimeVik.Service jobs against the configured service host and prints what comes
 * back as JSON. Main silences Console output, initializes the runtime, reports who is already
 * signed in, and then runs the picked jobs in order, blocking on each async call with Result or
 * Wait. The jobs share the sign-in state held by UserManager: SignInJob ends signed out,
 * PrivateJob signs in again, and UploadJob signs in only if no one is signed in yet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrimeVik.Core;
using BrimeVik.Service;
using BrimeVik.Service.Common;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Service.User;
using Newtonsoft.Json;

namespace BrimeVikServiceExample
{
    /// <summary>
    /// Runs the jobs of BrimeVik.Service against the server stand-in (BrimeVikServiceHost in the
    /// .config) and prints what came back.
    /// Usage: BrimeVikServiceExample.exe [signin|browse|private|download|upload|misc|all] [account] [password]
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Returns the shared SyvitixServices.Services on every access.
        /// </summary>
        private static SyvitixServices Services => SyvitixServices.Services;

        /// <summary>The console; the library's own log entries go to its log file only.</summary>
        private static readonly TextWriter Out = Console.Out;

        public static int Main(string[] args)
        {
            var job = args.Length > 0 ? args[0] : "all";
            var account = args.Length > 1 ? args[1] : "alice";
            var password = args.Length > 2 ? args[2] : "alice123";
            // From here on, anything written to Console is discarded, and the example's own lines
            // go through Out.
            Console.SetOut(TextWriter.Null);
            SyvitixRuntime.Initialize(2019);
            Out.WriteLine("service at " + Constants.ServiceHost);
            // As a client starts: the session saved on this machine is checked (one the server no longer knows is dropped).
            Out.WriteLine("signed in at start: " + (UserManager.Manager.GetUserAsync().Result?.LoginName ?? "nobody"));
            // DownloadJob does no sign-in of its own, so it runs with whatever state the jobs
            // before it leave, or with the saved session when it runs alone.
            if (job == "signin" || job == "all") SignInJob(account, password);
            if (job == "browse" || job == "all") BrowseJob();
            if (job == "private" || job == "all") PrivateJob(account, password);
            if (job == "download" || job == "all") DownloadJob();
            if (job == "upload" || job == "all") UploadJob(account, password);
            if (job == "misc" || job == "all") MiscJob();
            Out.WriteLine("log: " + BrimeVik.Tools.Logger.LogConfig.Config.LogFile);
            return 0;
        }

        /// <summary>
        /// Values are printed as JSON, so a null prints as null and a bool as true or false.
        /// </summary>
        private static void Show(string what, object value) => Out.WriteLine($"{what}: {JsonConvert.SerializeObject(value)}");

        /// <summary>
        /// Given to service calls as their error callback; it prints the exception's type name and
        /// message.
        /// </summary>
        private static void OnError(Exception e) => Out.WriteLine($"error: {e.GetType().Name}: {e.Message}");

        private static void SignInJob(string account, string password)
        {
            Out.WriteLine("== 1. sign-in, validate, invite code, sign-out");
            var user = Services.SignInAsync(account, password, OnError).Result;
            Show("signed in", user);
            UserManager.Manager.SaveCredential();
            // The null-conditional prints null when no credential is saved.
            Show("saved credential", UserManager.Manager.GetSavedCredential()?.LoginName);
            Show("validated", Services.Validate()?.Nickname);
            Services.SendInviteCode("BV-WELCOME-2019");
            Out.WriteLine("invite code sent");
            // Waiting makes sure the sign-out has finished before HasLoggedIn and Validate are
            // checked.
            Services.SignOut(OnError).Wait();
            Show("logged in after sign-out", UserManager.Manager.HasLoggedIn);
            Show("validated after sign-out", Services.Validate());
            UserManager.Manager.DelCredential();
            Show("saved credential after delete", UserManager.Manager.GetSavedCredential()?.LoginName);
        }

        private static void BrowseJob()
        {
            Out.WriteLine("== 2. public categories, files (paged), search");
            // A null tree is replaced by an empty list, so the loop then prints nothing instead of
            // throwing.
            foreach (var root in Services.GetPublicCategoryTree(RevitVersion.Revit2019, null).Result ?? new List<CategoryTreeNodeEntity>())
                Out.WriteLine($"category {root.CategoryId} {root.NameEn}: {string.Join(", ", root.Children.Select(c => c.CategoryId + " " + c.NameEn))}");
            for (var page = 1; ; page++)
            {
                var files = Services.GetPublicRfaFiles(RevitVersion.Revit2019, page, null, 4).Result;
                Out.WriteLine($"page {page} of {files.Page.TotalCount} files: {string.Join(", ", files.List.Select(f => f.Id + " " + f.Name))}");
                // Pages hold 4 files, and the loop stops once page × 4 reaches the total; with 10
                // files it prints pages 1, 2 and 3 (12 ≥ 10). With 0 files it prints page 1 and
                // stops.
                if (page * 4 >= files.Page.TotalCount) break;
            }
            var doors = Services.GetPublicRfaFiles(RevitVersion.Revit2019, 1, 11).Result;
            Out.WriteLine($"category 11: {string.Join(", ", doors.List.Select(f => f.Name + " [" + string.Join(",", f.Versions) + "]"))}");
            var found = Services.GetSearchRfaFiles(RevitVersion.Revit2019, 1, null, "window", null).Result;
            Out.WriteLine($"search 'window': {string.Join(", ", found.List.Select(f => f.Name))} in {string.Join(", ", found.CategoryTrees.Select(c => c.NameEn + "/" + string.Join("/", c.Children.Select(x => x.NameEn))))}");
        }

        private static void PrivateJob(string account, string password)
        {
            Out.WriteLine("== 3. private files");
            Services.SignIn(account, password, OnError);
            PrintPrivate();
            Show("favourite 102", Services.FavouriteRfa(102, OnError).Result);
            // Favouriting the same file twice shows what the service returns for a repeated
            // request.
            Show("favourite 102 again", Services.FavouriteRfa(102, OnError).Result);
            Show("rename 102", Services.RenameRfa(102, "Double Door (mine)").Result);
            Show("move 102 to 12", Services.MoveCategory(102, 12).Result);
            Show("move 201, 202 to 21", Services.MoveCategory(new List<long?> { 201, 202 }, 21).Result);
            PrintPrivate();
            Show("delete 102", Services.DeleteRfa(102).Result);
            Show("delete 201, 202", Services.DeleteRfas(new long?[] { 201, 202 }).Result);
            PrintPrivate();
        }

        private static void PrintPrivate()
        {
            var files = Services.GetPrivateRfaFiles(RevitVersion.Revit2019, 1, null, 30, false).Result;
            // A null result prints an empty list and a blank total instead of throwing.
            Out.WriteLine($"private ({files?.Page.TotalCount}): {string.Join(", ", files?.List.Select(f => $"{f.Id} {f.Name} in {f.CategoryId ?? "-"} ({f.JobStatus})") ?? new string[0])}");
            var counts = Services.GetPrivateCategoryTreeCount(RevitVersion.Revit2019).Result;
            Out.WriteLine($"counts (total {counts?.Total}): {string.Join(", ", counts?.CategoryCounts.Select(c => $"{c.Name}={c.Count}") ?? new string[0])}");
        }

        private static void DownloadJob()
        {
            Out.WriteLine("== 4. download address and family types");
            Show("download 101 for Revit 2019", Services.GetRfaDownloadAddress(101, RevitVersion.Revit2019).Result);
            Show("download 103 for Revit 2019", Services.GetRfaDownloadAddress(103, RevitVersion.Revit2019).Result);
            Show("family types of 101", Services.GetRfaFamilyTypes(101).Result);
        }

        private static void UploadJob(string account, string password)
        {
            Out.WriteLine("== 5. upload: check, policy, multipart upload");
            if (!UserManager.Manager.HasLoggedIn) Services.SignIn(account, password, OnError);
            // The time in the name gives each run a new file name.
            var path = Path.Combine(Path.GetTempPath(), $"Bench {DateTime.Now:HHmmss}.rfa");
            // The text plus 5000 x characters makes the file longer than 5000 bytes.
            File.WriteAllText(path, $"family file written at {DateTime.Now:O}\n" + new string('x', 5000));
            var sent = 0;
            // The callback keeps the last total it is given, so the count printed is the most
            // recent one reported.
            var id = Services.UploadFile(path, 2048, total => sent = total);
            Out.WriteLine($"uploaded {Path.GetFileName(path)}: source file {id}, {sent} bytes sent");
            // The id is nullable, so a missing id is sent as 0.
            Show("status", Services.CheckSourceFileStatus(new[] { id ?? 0 }).Result);
            // The count is reset so the second upload shows only what that upload sent; if it
            // reports nothing, 0 is printed.
            sent = 0;
            Out.WriteLine($"uploaded again: source file {Services.UploadFile(path, 2048, total => sent = total)}, {sent} bytes sent");
            File.Delete(path);
        }

        private static void MiscJob()
        {
            Out.WriteLine("== 6. upgrade, ribbon commands, feedback");
            Show("upgrade from 1.0.0", Services.CheckUpgrade("1.0.0"));
            Show("upgrade from 1.2.0", Services.CheckUpgrade("1.2.0"));
            // The null-conditional prints null when no command list comes back.
            Show("ribbon commands", Services.GetUICommands().Result?.Select(c => c.CommandConfig));
            Services.Feedback(FeedbackType.Install, "BrimeVik installed");
            Out.WriteLine("feedback sent");
        }
    }
}
