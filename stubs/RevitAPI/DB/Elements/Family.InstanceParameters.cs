// Stand-in for Revit's Autodesk.Revit.DB.Family (part 017's members): the instance parameters its family file declares.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Family
    {
        /// <summary>"param &lt;name&gt; double|int|string" lines of the family file: each instance placed gets them, without a value.</summary>
        internal readonly List<KeyValuePair<string, StorageType>> InstanceParameters = new List<KeyValuePair<string, StorageType>>();

        internal void DeclareParameter(string line)
        {
            int kind = line.LastIndexOf(' ');
            string type = line.Substring(kind + 1);
            InstanceParameters.Add(new KeyValuePair<string, StorageType>(line.Substring(0, kind).Trim(),
                type == "double" ? StorageType.Double : type == "int" ? StorageType.Integer : StorageType.String));
        }

        internal void AddParametersTo(FamilyInstance instance)
        {
            foreach (KeyValuePair<string, StorageType> p in InstanceParameters)
                instance.ParameterList.Add(new Parameter(instance, p.Key, BuiltInParameter.INVALID, p.Value, null));
        }
    }
}
