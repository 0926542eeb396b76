namespace ComponentStatics
{
  using Autodesk.Revit.DB;

  /// <summary>
  /// 半边 (DCEL half-edge): starts at origin, runs to its twin's origin; Next and Prev are the
  /// half-edges before and after it around the face on its left.
  /// </summary>
  internal class dEdge
  {
    internal ElementId id;
    internal XYZ origin;
    internal dEdge Twin;
    internal dEdge Next;
    internal dEdge Prev;

    public dEdge(ElementId id, XYZ origin)
    {
      this.id = id;
      this.origin = origin;
    }

    /// <summary>
    /// Pairs the two halves of one edge both ways.
    /// </summary>
    public void addTwin(dEdge twin)
    {
      this.Twin = twin;
      twin.Twin = this;
    }
  }
}
