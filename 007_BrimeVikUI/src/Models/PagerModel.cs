namespace BrimeVik.UI.Models
{
    /// <summary>
    /// The pager's state: the page shown and how many pages there are.
    /// </summary>
    public class PagerModel
    {
        public int CurrentPage { get; set; } = 1;
        public int PageCount { get; set; }
    }
}
