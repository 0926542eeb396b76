/*
 * Contract to load a family and to place one from the given data.
 */
using BrimeVik.Core.Entities;

namespace BrimeVik.Core.Interfaces
{
    public interface IRevitService
    {
        void LoadFamily();

        void PlaceFamily(FamilyPlaceData data);
    }
}
