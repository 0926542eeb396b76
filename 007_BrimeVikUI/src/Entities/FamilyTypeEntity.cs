/*
 * A selectable item that carries only a name and gets its selection state and toggle command from
 * SelectableObject.
 */
namespace BrimeVik.UI.Entities
{
    public class FamilyTypeEntity : SelectableObject
    {

        public string Name
        {
            get; set;
        }

        public FamilyTypeEntity(string name)
        {
            Name = name;
        }
    }
}
