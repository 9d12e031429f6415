/*
 * Reads the device address book through the Android contacts provider and turns each contact row
 * into an AddressBookContact holding its display name plus its email and phone values. GetContacts
 * walks the contacts cursor lazily. For each row, CreateContact runs two more queries keyed by the
 * row's id, and each of their cursors is drained through ReadCursorItems. Every contact therefore
 * costs two extra provider queries, and those run before the filter or the name check is applied.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Database;
using Android.Provider;
using PelteTix.Services;

namespace PelteTix.Droid.Helpers
{
    internal static class ContactsImplementation
    {
        /// <summary>
        /// This is an iterator, so the query runs only when enumeration starts. The using block
        /// closes the cursor when enumeration finishes or the enumerator is disposed early.
        /// </summary>
        public static IEnumerable<AddressBookContact> GetContacts(System.Func<AddressBookContact, bool> filter)
        {
            using (var cursor = MainActivityBase.Current.ApplicationContext.ContentResolver.Query(ContactsContract.Contacts.ContentUri, null, null, null, null))
            {
                if (cursor.Count == 0)
                    yield break;

                while (cursor.MoveToNext())
                {
                    var contact = CreateContact(cursor);
                    // The filter runs before the blank-name check, so it can be handed contacts
                    // whose DisplayName is null or whitespace. A null filter accepts every
                    // contact.
                    if (filter != null && !filter(contact))
                        continue;

                    if (!string.IsNullOrWhiteSpace(contact.DisplayName))
                        yield return contact;
                }
            }
        }

        public static AddressBookContact CreateContact(ICursor cursor)
        {
            var contactId = GetString(cursor, ContactsContract.Contacts.InterfaceConsts.Id);
            var displayName = GetString(cursor, ContactsContract.Contacts.InterfaceConsts.DisplayName);
            // ToList drains each lazy sequence at once, which lets ReadCursorItems reach its Close
            // call instead of leaving those cursors open until someone enumerates them.
            return new AddressBookContact
            {
                DisplayName = displayName,
                Emails = GetEmails(contactId).ToList(),
                PhoneNumbers = GetNumbers(contactId).ToList(),
            };
        }

        private static IEnumerable<string> GetNumbers(string contactId)
        {
            var uri = ContactsContract.CommonDataKinds.Phone.ContentUri;
            var projection = null as string[];
            // The contact id is passed as a bound selection argument rather than spliced into the
            // selection text.
            var selection = "contact_id = ?";
            var selectionArgs = new[] { contactId };

            var cursor = MainActivityBase.Current.ApplicationContext.ContentResolver.Query(uri, projection, selection, selectionArgs, null);
            return ReadCursorItems(cursor, ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Data1);
        }

        private static IEnumerable<string> GetEmails(string contactId)
        {
            var uri = ContactsContract.CommonDataKinds.Email.ContentUri;
            var projection = null as string[];
            var selection = "contact_id = ?";
            var selectionArgs = new[] { contactId };

            var cursor = MainActivityBase.Current.ApplicationContext.ContentResolver.Query(uri, projection, selection, selectionArgs, null);
            return ReadCursorItems(cursor, ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Data1);
        }

        private static IEnumerable<string> ReadCursorItems(ICursor cursor, string key)
        {
            while (cursor.MoveToNext())
            {
                yield return GetString(cursor, key);
            }
            // Close runs only after the loop ends, so it depends on the caller enumerating to the
            // end.
            cursor.Close();
        }

        private static string GetString(ICursor cursor, string key)
        {
            var columnIdx = cursor.GetColumnIndex(key);
            // A column that is missing from the cursor yields null instead of an error.
            if (columnIdx < 0)
            {
                return null;
            }
            return cursor.GetString(columnIdx);
        }
    }
}
