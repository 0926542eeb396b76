namespace FineDecoration
{
    /// <summary>
    /// A keel run cut into pieces between its hanger or insert points.
    /// </summary>
    abstract class InsertConnectedKeelData : ConnectedKeelData
    {
    }
}
