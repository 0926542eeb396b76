namespace FamilyExplorer
{
    /// <summary>
    /// The user logged in to the remote family library (FormMain.currentUser); no code reads a
    /// member of it yet.
    /// </summary>
    public class MyUser
    {
    }
}
