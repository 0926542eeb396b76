namespace BrimeVik.Service.Common
{
    /// <summary>The event a feedback reports (its name is sent, see Feedback.Create).</summary>
    public enum FeedbackType
    {
        Unknown,
        Install,
        Uninstall,
        Upgrade,
        Place
    }

    /// <summary>The client part a feedback comes from.</summary>
    public enum FeedbackModule
    {
        Desktop,
        Revit
    }

    /// <summary>A Revit version, sent as its year.</summary>
    public enum RevitVersion
    {
        Revit2016 = 2016,
        Revit2017 = 2017,
        Revit2018 = 2018,
        Revit2019 = 2019,
        Revit2020 = 2020
    }
}
