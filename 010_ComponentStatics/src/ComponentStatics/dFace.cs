namespace ComponentStatics
{
  /// <summary>
  /// 面 (DCEL face): BLLGeoDCEL keeps a list of them; the regions are walked from the edges.
  /// </summary>
  internal class dFace
  {
  }
}
