namespace CommonHelper
{
    /// <summary>
    /// One row of a PropertyManageCls, filled from a catalogue entry (DataType|EditType|Value|Range|Gray|Unit).
    /// </summary>
    public class Property
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public int EditType { get; set; }
        public string DataType { get; set; }
        public object DataValue { get; set; }
        public object DataValue_Basis { get; set; }
        public double DataValue_JZSJ1 { get; set; }
        public string RangeOfParameters { get; set; }
        public bool GrayOrNot { get; set; }
        public string Unit { get; set; }
        public string Suffix { get; set; }
    }
}
