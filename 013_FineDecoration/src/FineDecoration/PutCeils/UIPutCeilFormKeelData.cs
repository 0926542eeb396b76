namespace FineDecoration.PutCeils
{
    /// <summary>
    /// The keel heights and spacings set in the ceiling form, in feet: offsets are above the
    /// ceiling plane (hooks above the main keel, derricks' top above the plane).
    /// </summary>
    internal class UIPutCeilFormKeelData
    {
        public double MainOffset { get; set; } = 60 / 304.8;
        public double MinorOffset { get; set; } = 20 / 304.8;
        public double CrossOffset { get; set; } = 20 / 304.8;
        public double HookOffset { get; set; } = 30 / 304.8;
        public double DerrickHeight { get; set; } = 1000 / 304.8;
        public double DerrickLength { get; set; } = 900 / 304.8;
        public double HangOffset { get; set; } = 0;
        public double InsertOffset { get; set; } = 0;
        public double SideKeelOffset { get; set; } = 0;
        public double MainSpacing { get; set; } = 1000 / 304.8;
        public double MinorSpacing { get; set; } = 600 / 304.8;
        public double CrossSpacing { get; set; } = 600 / 304.8;
    }
}
