/*
 * Value converters for the My Car page turn car and checkup models into display text, styled text,
 * icon names, colours and flags. Each subclasses BaseValueConverter and overrides only Convert.
 * The car-info converters cast the bound value straight to CarInfoModel, join its filled parts and
 * fall back to a localized "not defined" text when the joined result is blank. The checkup
 * converters accept any value and return a neutral result for anything that is not a CheckupModel.
 * Among the checkup converters with a triggered branch, IsTriggered is checked before IsWarning.
 */
using System;
using System.ComponentModel;
using PelteTix.Controls;
using PelteTix.Converters;
using PelteTix.Extensions;
using PelteTix.I18N;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FormattedString = Xamarin.Forms.FormattedString;

namespace PelteTix.Views.MyCar
{
	class CarInfoBrandAndModelConverter : BaseValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// The value must be a non-null CarInfoModel; anything else fails at this cast.
			var carInfo = (CarInfoModel) value;
			var brandAndModel = StringExtensions.JoinIfNotEmpty(" ", new[] {carInfo.Brand, carInfo.Model});
			return string.IsNullOrWhiteSpace(brandAndModel) ? AppTexts.MyCar_CarInfo_CarModelNotDefined : brandAndModel;
		}
	}

	class CarInfoFuelAndLicenseConverter : BaseValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var carInfo = (CarInfoModel) value;
			// Unknown fuel becomes null so it drops out of the join; any other value builds its
			// resource key from the enum name after the fixed prefix.
			var fuel = carInfo.FuelType == FuelType.Unknown ? null : Translator.GetString("MyCar_CarInfo_FuelType_" + carInfo.FuelType);
			var fuelAndLicense = StringExtensions.JoinIfNotEmpty(Tenant.FunnySeparator, new[] {carInfo.Year.ToString(), fuel, carInfo.LicensePlate});
			return string.IsNullOrWhiteSpace(fuelAndLicense) ? AppTexts.MyCar_CarInfo_LicensePlateNotDefined : fuelAndLicense;
		}
	}
	
	class CarInfoInsuranceConverter : BaseValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var carInfo = (CarInfoModel) value;
			var insuranceType = carInfo.InsuranceType == InsuranceType.Unknown ? null : Translator.GetString("MyCar_CarInfo_InsuranceType_" + carInfo.InsuranceType);
			// Zero marks an unset expiration; any other value is passed to Translator.MonthName as
			// a month.
			var insuranceExpiration = carInfo.InsuranceExpiration == 0 ? null : Translator.MonthName(carInfo.InsuranceExpiration);
			var insuranceDetail = StringExtensions.JoinIfNotEmpty(Tenant.FunnySeparator, new[] {carInfo.InsuranceCompany, insuranceType, insuranceExpiration});
			return string.IsNullOrWhiteSpace(insuranceDetail) ? AppTexts.MyCar_CarInfo_InsuranceNotDefined : insuranceDetail;
		}
	}
	
	class CarInfoMileageConverter : BaseValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var carInfo = (CarInfoModel) value;
			var formattedString = new FormattedString();

			// With no mileage the converter returns a FormattedString with no spans.
			if (carInfo.Mileage != null)
			{
				// N0 uses the current culture's group separator and no decimals, so 12345 shows as
				// "12,345 km" in en-US.
				formattedString.Spans.Add(new Span {Text = $"{carInfo.Mileage.Value:N0} km"});
				
				// A separate span lets the note use the smaller secondary-coloured style while the
				// figure keeps the default style.
				if (!carInfo.MileageUpdated)
				{
					formattedString.Spans.Add(new Span {Text = " "});
					formattedString.Spans.Add(new Span
					{
						Text = AppTexts.MyCar_CarInfo_Mileage_NotUpdatedByUserYet,
						TextColor = Theme.SecondaryText,
						FontSize = Theme.SmallFont
					});
				}
			}

			return formattedString;
		}
	}

	class CheckupTextConverter : BaseValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (!(value is CheckupModel checkupItem))
			{
				return null;
			}

			var title = !string.IsNullOrWhiteSpace(checkupItem.Name) ? checkupItem.Name : Translator.GetString("Checkup_" + checkupItem.Type);
			// An ITV checkup with no date gets a fixed text; otherwise the short date ("d") and
			// the kilometers, written without separators (15000 gives "15000 km"), are joined with
			// ", ".
			var dateAndKilometers = checkupItem.Type == CheckupType.Itv && !checkupItem.Date.HasValue ? AppTexts.Checkup_Itv_Not_Defined : StringExtensions.JoinIfNotEmpty(", ", new[] {checkupItem.Date.HasValue ? checkupItem.Date.Value.ToString("d") : null, checkupItem.Kilometers.HasValue ? $"{checkupItem.Kilometers} km" : null});
			return title + ": " + dateAndKilometers;
		}
	}
	
	class CheckupIconConverter : BaseValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var checkupItem = value as CheckupModel; 
			if (checkupItem == null)
			{
				return "ic_my_car_checkup_waiting";
			}
			// Triggered wins over warning; anything else, or a non-checkup value, gets the waiting
			// icon.
			return checkupItem.IsTriggered ? "ic_my_car_checkup_alert" : (checkupItem.IsWarning ? "ic_my_car_checkup_warning" : "ic_my_car_checkup_waiting");
		}
	}

	class CheckupColorConverter : BaseValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var checkupItem = value as CheckupModel; 
			if (checkupItem == null)
			{
				return Theme.PrimaryText;
			}
			return checkupItem.IsTriggered ? Theme.Warning : (checkupItem.IsWarning ? Theme.Success : Theme.PrimaryText);
		}
	}
	
	class CheckupWarningTextConverter : BaseValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var checkupItem = value as CheckupModel; 
			if (checkupItem == null)
			{
				return null;
			}
			
			if (checkupItem.IsTriggered)
			{
				return AppTexts.Checkup_Its_Time_To_Checkup;
			}
			
			if (!checkupItem.IsWarning)
			{
				return null;
			}
			
			// -1 means "don't show"; it is kept when there is no mileage, no interval, or the
			// distance is beyond the tenant's window.
			int kilometers = -1;
			if (checkupItem.Mileage.HasValue)
			{
				if (checkupItem.Kilometers.HasValue)
				{
					// Remaining distance is base plus interval minus current mileage, e.g. 40000 +
					// 15000 − 53000 = 2000 km.
					kilometers = (checkupItem.BaseKilometers + checkupItem.Kilometers.Value) - checkupItem.Mileage.Value;
					if (kilometers > Tenant.CheckupsKilometers)
					{
						kilometers = -1;
					}
				}
			}
			
			int days = -1;
			if (checkupItem.Date.HasValue)
			{
				// TotalDays is truncated toward zero; a past date gives a negative count and so
				// counts as not shown.
				days = (int) (checkupItem.Date.Value - DateTime.Today).TotalDays;
				if (days > Tenant.CheckupsDays)
				{
					days = -1;
				}
			}

			if (kilometers >= 0 || days >= 0)
			{
				// Both positive picks the combined text; otherwise a positive day count or missing
				// kilometers picks the days text, else the kilometers text. Kilometers is always
				// argument {0} and days {1}, e.g. days 0 with kilometers -1 shows the days text
				// with 0.
				return string.Format(days > 0 && kilometers > 0 ? AppTexts.Checkup_Days_And_Kilometers_Until_Chekup : (days > 0 || kilometers < 0 ? AppTexts.Checkup_Days_Until_Chekup : AppTexts.Checkup_Kilometers_Until_Chekup), kilometers, days);
			}

			return null;
		}
	}

	class CheckupHasWarningOrTriggeredConverter : BaseValueConverter
	{
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var checkupItem = value as CheckupModel; 
			if (checkupItem == null)
			{
				return false;
			}

			// The flag is true when the checkup is either triggered or warning, and false for any
			// non-checkup value.
			return checkupItem.IsTriggered || checkupItem.IsWarning;
		}
	}
}
