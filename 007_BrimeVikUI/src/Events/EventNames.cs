/*
 * Groups string constants that name events. Each constant's value, not its name, is the text that
 * gets compared.
 */
using System.Windows;

namespace BrimeVik.UI.Events
{
    /// <summary>
    /// Being const, these values are copied into each referencing assembly at build time, so
    /// changing one requires rebuilding those assemblies.
    /// </summary>
    public class EventNames
    {
        /// <summary>
        /// The name here carries an "Event_" prefix that the value lacks, so the key compared is
        /// just "UserLogin".
        /// </summary>
        public const string Event_UserLogin = "UserLogin";

        public const string Event_UserLogout = "UserLogout";

        public const string SearchFamily = "SearchFamily";

        public const string FavoriteFamilyDragDrop = "FavoriteFamilyDragDrop";

        public const string RefreshFavoriteCollect = "RefreshFavoriteCollect";

        public const string RefreshWebModelFileCollectState = "RefreshWebModelFileCollectState";

        public const string RefreshCompanyModelFileCollectState = "RefreshCompanyModelFileCollectState";

        public const string HistoryRecordFamilyDragDrop = "HistoryRecordFamilyDragDrop";

        public const string UpdateHistoryRecords = "UpdateHistoryRecords";

        /// <summary>
        /// This is a separate key from UpdateHistoryRecords, so subscribers to one are not reached
        /// by the other.
        /// </summary>
        public const string UpdateHistoryRecordsBack = "UpdateHistoryRecordsBack";

        public const string DeleteHistoryRecords = "DeleteHistoryRecords";

        public const string ProjectFamilyDragDrop = "ProjectFamilyDragDrop";

        public const string ReLoadActiveDocHistoryRecords = "ReLoadActiveDocHistoryRecords";

        public const string GetProjectFamilyInfo = "GetProjectFamilyInfo";

        public const string GetProjectFamilyInfoBack = "GetProjectFamilyInfoBack";

        public const string DownLoadFamilyFromProject = "DownLoadFamilyFromProject";

        /// <summary>
        /// This is a distinct key from both DownLoadFamilyFromProject and UpLoadFamilyFromProject.
        /// </summary>
        public const string DownUpLoadFamilyFromProject = "DownUpLoadFamilyFromProject";

        public const string UpLoadFamilyFromProject = "UpLoadFamilyFromProject";

        public const string RefreshFavoriteModelFileLocationState = "RefreshFavoriteModelFileLocationState";

        public const string RefreshWebModelFileLocationState = "RefreshWebModelFileLocationState";

        public const string RefreshCompanyModelFileLocationState = "RefreshCompanyModelFileLocationState";

        public const string ReShowUpLoadFileView = "ReShowUpLoadFileView";

        public const string ClearParameterValue = "ClearParameterValue";

        public const string PreviewFamilyModel = "PreviewFamilyModel";

        public const string PreviewFamilyModelBack = "PreviewFamilyModelBack";

        public const string SelectFamilies = "SelectFamilies";

        public const string LoadFamilyView = "LoadFamilyView";

        public const string SaveAsFamilies = "SaveAsFamilies";

        public const string ShowUpLoadForm = "ShowUpLoadForm";

        /// <summary>
        /// This is distinct from ShowUpLoadForm even though the two names share a suffix.
        /// </summary>
        public const string ForShowUpLoadForm = "ForShowUpLoadForm";

        public const string LoadFamily = "LoadFamily";

        public const string fortest = "fortest";

        public const string ColseDocument = "ColseDocument";

        public const string OpenorCreateDocument = "OpenorCreateDocument";

        public const string InitializeResources = "InitializeResources";

        public const string ChangetabNames = "ChangetabNames";

        /// <summary>
        /// The lower-case first letters belong to the values, and default string equality is
        /// case-sensitive, so a differently cased key such as "LogoutChangeName" would not match.
        /// </summary>
        public const string logoutChangeName = "logoutChangeName";

        public const string getFamilyInfo = "getFamilyInfo";

        public const string setViewNull = "setViewNull";

        public const string closeView = "closeView";
    }
}
