using BrimeVik.Service.Entities.Response;
using BrimeVik.UI.Commands;
using BrimeVik.UI.Managers;

namespace BrimeVik.UI.Facades
{
    /// <summary>
    /// Facade for a company library file; placed like a public one, one placement at a time.
    /// </summary>
    internal class CompanyFamilyFacade : RfaFileEntityFacade
    {
        public CompanyFamilyFacade(RfaFileEntity model) : base(model)
        {
            _modelSource = Source.Company;
            PlaceCommand = new DelegateCommand(a =>
            {
                Placing = true;
                SyvitixViewManager.Manager.PlaceFamily(RfaFile, () => Placing = false);
            }, param => !Placing);
        }
    }
}
