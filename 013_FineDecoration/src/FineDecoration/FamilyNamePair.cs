namespace FineDecoration
{
    /// <summary>
    /// A family and one of its types, by name, as chosen in the ceiling form.
    /// </summary>
    class FamilyNamePair
    {
        public string FamilyName { get; set; }

        public string SymbolName { get; set; }
    }
}
