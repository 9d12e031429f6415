/*
 * Address-book contact record whose Number and Email yield the last entry of their lists, null if
 * empty; ToString gives DisplayName.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelteTix.Services
{
	public class AddressBookContact
	{
		public string DisplayName { get; set; }
		public string Firstname { get; set; }
		public string Lastname { get; set; }
		public IList<string> PhoneNumbers { get; set; }
		public IList<string> Emails { get; set; }
		public string Number => PhoneNumbers.LastOrDefault();
		public string Email => Emails.LastOrDefault();

		public override string ToString()
		{
			return DisplayName;
		}
	}
}
