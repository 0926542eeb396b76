namespace FaceGenElement
{
    /// <summary>
    /// 象限: where a direction lies against a right and an up direction.
    /// </summary>
    public enum Quartile
    {
        None,
        Up,
        Down,
        Left,
        Right,
        Up_Right,
        Up_Left,
        Down_Right,
        Down_Left
    }
}
