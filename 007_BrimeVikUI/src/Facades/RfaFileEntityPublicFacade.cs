/*
 * Facade for families that come from the service. Favourites reads and writes the entity's flag
 * and announces the change. The place command marks the item as placing, asks the view manager to
 * place the file and clears the flag in the completion callback.
 */
using System.Web;
using BrimeVik.UI.Commands;
using BrimeVik.UI.Events;
using BrimeVik.UI.Managers;
using System.Windows.Input;
using BrimeVik.Service.Entities.Response;

namespace BrimeVik.UI.Facades
{
    internal class RfaFileEntityPublicFacade : RfaFileEntityFacade
    {
        public ICommand FavouriteCommand
        {
            get;
        }

        public bool Favourites
        {
            get
            {
                return this.RfaFile.Favourites;
            }
            set
            {
                this.RfaFile.Favourites = value;
                this.OnPropertyChanged("Favourites");
            }
        }

        public RfaFileEntityPublicFacade(RfaFileEntity model) : base(model)
        {
            this.PlaceCommand = new DelegateCommand
            (
                (a) =>
                {
                    this.Placing = true;
                    SyvitixViewManager.Manager.PlaceFamily(this.RfaFile , () => this.Placing = false);
                } ,
                (param) => !Placing
            );
        }
    }
}
