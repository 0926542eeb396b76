namespace Z_Revit_支架
{
    /// <summary>
    /// The classification of the pipes a support carries.
    /// </summary>
    public class PipeClassify
    {
    }
}
