// Stand-in for Revit's Autodesk.Revit.DB.BindingMap: the indexer, and the bound parameters an element created later gets.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class BindingMap
    {
        [System.Runtime.CompilerServices.IndexerName("ItemOf")]
        public Binding this[Definition key] => get_Item(key);

        /// <summary>Gives a new element the parameters bound to its category.</summary>
        internal void AddBoundParameters(Element e)
        {
            foreach (var item in Items.Where(i => Binds(i.Value, e)))
                e.ParameterList.Add(NewParameter(e, (ExternalDefinition)item.Key));
        }

        private static bool Binds(Binding binding, Element e) => e.Category != null && ((ElementBinding)binding).Categories.Cast<Category>().Any(c => c.Id == e.Category.Id);

        /// <summary>The bound shared parameter on an element, without a value.</summary>
        private static Parameter NewParameter(Element e, ExternalDefinition def) => new Parameter(e, def.Name, BuiltInParameter.INVALID,
            def.DataType == "TEXT" || def.DataType == "URL" ? StorageType.String : def.DataType == "INTEGER" || def.DataType == "YESNO" ? StorageType.Integer : StorageType.Double, null) { GUID = def.GUID };
    }
}
