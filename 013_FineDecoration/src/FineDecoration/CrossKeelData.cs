namespace FineDecoration
{
    /// <summary>
    /// Cross keel run, cut between the inserts at its line ends.
    /// </summary>
    class CrossKeelData : InsertConnectedKeelData
    {
    }
}
