namespace FineDecoration
{
    /// <summary>
    /// Which keel a layout is for: ceiling main, minor and cross keels, wall up and H keels.
    /// </summary>
    enum KeelType
    {
        Main,
        Minor,
        CrossDir,
        Up,
        H
    }
}
