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
            foreach (var item in Items.Where(i => i.Key is ExternalDefinition && e.Category != null && ((ElementBinding)i.Value).Categories.Cast<Category>().Any(c => c.Id == e.Category.Id)))
            {
                ExternalDefinition def = (ExternalDefinition)item.Key;
                StorageType storage = def.DataType == "TEXT" || def.DataType == "URL" ? StorageType.String : def.DataType == "INTEGER" || def.DataType == "YESNO" ? StorageType.Integer : StorageType.Double;
                e.ParameterList.Add(new Parameter(e, def.Name, BuiltInParameter.INVALID, storage, null) { GUID = def.GUID });
            }
        }
    }
}
