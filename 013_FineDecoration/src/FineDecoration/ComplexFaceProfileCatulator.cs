namespace FineDecoration
{
    /// <summary>
    /// 复杂面轮廓计算: base for calculators over a face of several loops; subclasses count the
    /// loops a point removes.
    /// </summary>
    abstract class ComplexFaceProfileCatulator
    {
        protected ComplexFaceProfileCatulator(FaceProfileList profiles)
        {
            Profiles = profiles;
        }

        protected FaceProfileList Profiles { get; }

        protected abstract int GetRemoveIndex(Autodesk.Revit.DB.XYZ p);
    }
}
