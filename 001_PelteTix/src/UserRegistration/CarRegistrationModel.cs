/*
 * Holds the car details gathered during user registration as bindable properties. Each setter
 * stores its value through SetProperty from Mvvm.BindableBase, so views bound to this object can
 * observe changes. Maker, model and year each appear twice: once as a typed selection and once as
 * free text.
 */
using PelteTix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.UserRegistration
{
	public class CarRegistrationModel : Mvvm.BindableBase
	{
		private string _licensePlate;
		public string LicensePlate
		{
			get { return _licensePlate; }
			set { SetProperty(ref _licensePlate, value); }
		}
		
		private VehicleMaker _maker;
		public VehicleMaker Maker
		{
			get { return _maker; }
			set { SetProperty(ref _maker, value); }
		}
		
		private VehicleModel _model;
		public VehicleModel Model
		{
			get { return _model; }
			set { SetProperty(ref _model, value); }
		}
		
		private VehicleYear _year;
		public VehicleYear Year
		{
			get { return _year; }
			set { SetProperty(ref _year, value); }
		}
		
		private bool _cableNeeded;
		public bool CableNeeded
		{
			get { return _cableNeeded; }
			set { SetProperty(ref _cableNeeded, value); }
		}
		
		/// <summary>
		/// MakerManual, ModelManual and YearManual are plain strings kept beside the typed Maker,
		/// Model and Year. Nothing in this class keeps each pair consistent or clears one when the
		/// other is set.
		/// </summary>
		private string _makerManual;
		public string MakerManual
		{
			get { return _makerManual; }
			set { SetProperty(ref _makerManual, value); }
		}
		
		private string _modelManual;
		public string ModelManual
		{
			get { return _modelManual; }
			set { SetProperty(ref _modelManual, value); }
		}
		
		private string _yearManual;
		public string YearManual
		{
			get { return _yearManual; }
			set { SetProperty(ref _yearManual, value); }
		}
		
		private string _contactName;
		public string ContactName
		{
			get { return _contactName; }
			set { SetProperty(ref _contactName, value); }
		}
		
		private string _contactPhone;
		public string ContactPhone
		{
			get { return _contactPhone; }
			set { SetProperty(ref _contactPhone, value); }
		}
		
		/// <summary>
		/// CableRequested is a separate flag from CableNeeded, and the class never sets either one
		/// from the other.
		/// </summary>
		private bool _cableRequested;
		public bool CableRequested
		{
			get { return _cableRequested; }
			set { SetProperty(ref _cableRequested, value); }
		}
	}
}
