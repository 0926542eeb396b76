namespace FineDecoration
{
    /// <summary>
    /// 精装构件类型: the kind of decoration element, stored on the element by ExtensionDataTool.
    /// </summary>
    enum FineComponentType
    {
        None,
        FloorTile,
        WallTile,
        CeilTile,
        FloorTileGap,
        WallTileGap,
    }
}
