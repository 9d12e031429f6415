/*
 * Holds the PlaceModel for the place-alerts edit page, set through LoadData, with a cancel command
 * built by the base helper and logged under the Back label.
 */
using PelteTix.Commands;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.MyCar
{
    public class PlaceAlertsEditViewModel : BaseViewModel, ICancelablePage
    {
        #region Properties

        public DelegateCommand CancelCommand { get; }

        #endregion

        #region Constructor

        public PlaceAlertsEditViewModel()
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Back);
        }

        #endregion

        private PlaceModel _placeModel;

        public PlaceModel PlaceModel
        {
            get => _placeModel;
            set => SetProperty(ref _placeModel, value);
        }

        /// <summary>
        /// Assigns through the property, so bound controls receive a change notification.
        /// </summary>
        public void LoadData(PlaceModel place)
        {
            PlaceModel = place;
        }
    }
}
