/*
 * Holds a list of cards and the currently selected one for binding; only SelectedCard raises
 * change notifications, so replacing Cards is not announced.
 */
using NORTAVEL.FormsLibrary;
using NORTAVEL.Model;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace NORTAVEL.ViewModel
{
    public class CardsPageViewModel : ViewModelBase
    {
        private CardModel selectedCard;

        public IList<CardModel> Cards { get; set; }

        public CardModel SelectedCard
        {
            get
            {
                return selectedCard;
            }
            set
            {
                // Assigning the card that is already selected raises no PropertyChanged event.
                if (selectedCard != value)
                {
                    selectedCard = value;
                    OnPropertyChanged("SelectedCard");
                }
            }
        }

        public CardsPageViewModel()
        {

        }
    }
}
