/*
 * Holds the picker lists for insurance expiry month and insurance company, each starting with a
 * cannot-remember entry.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PelteTix.Models;
using PelteTix.Services;
using static PelteTix.I18N.Resources.AppTexts;
using Translator = PelteTix.I18N.Translator;

namespace PelteTix.Helpers
{
    public static class InsuranceHelper
    {
        static InsuranceHelper()
        {
            Months = new List<string>();
            Months.Add(EditCarProfile_InsuranceExpiration_Cannot_Remember_Value);
            _initialized = false;
            InsuranceCompanies = new List<string>();
            InsuranceCompanies.Add(EditCarProfile_InsuranceCompany_Cannot_Remember_Value);
            // Month names follow the placeholder, so indexes 1 to 12 match the month numbers.
            for (var i = 1; i <= 12; i++)
            {
                Months.Add(Translator.MonthName(i));
            }
        }

        public static List<string> Months { get; }

        public static List<string> InsuranceCompanies { get; }

        private static bool _initialized;

        public static async Task LoadCompanies()
        {
            if (_initialized)
                return;

            // Set before the await, so a second call during loading returns at once; a failed or
            // empty fetch is not retried and the list keeps only the placeholder.
            _initialized = true;
            var companies = await DataStorage.GetInsuranceCompaniesAsync();
            if (companies?.Length > 0)
                foreach (var i in companies)
                    InsuranceCompanies.Add(i.Name);
        }
    }
}
