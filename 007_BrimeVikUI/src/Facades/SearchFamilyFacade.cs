/*
 * A public facade that also records a value of its own nested Source enum, separate from the base
 * class's Source and ModelSource.
 */
using BrimeVik.Service.Entities.Response;
using BrimeVik.UI.Commands;
using BrimeVik.UI.Managers;

namespace BrimeVik.UI.Facades
{
    internal class SearchFamilyFacade : RfaFileEntityPublicFacade
    {
        public enum Source
        {
            Company ,
            Public ,
            Local
        }

        Source _source;

        public SearchFamilyFacade(RfaFileEntity model , Source source) : base(model)
        {
            _source = source;
        }
    }
}
