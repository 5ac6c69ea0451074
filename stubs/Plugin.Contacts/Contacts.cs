// Stand-in for the Xam.Plugin.Contacts package (not served here): the phone's address book. Its
// entries are the "contacts" list of the phone data (see stubs/PhoneData.cs), each an object such as
// { "displayName": "Ann Lee", "lastName": "Lee", "phones": [ { "number": "..." } ], "emails": [ { "address": "..." } ] }.
// Without one the address book is empty.
using System.Collections.Generic;
using System.Linq;
using Plugin.Contacts.Abstractions;

namespace Plugin.Contacts
{
	public static class CrossContacts
	{
		public static IContacts Current { get; } = new ContactsImplementation ();
	}

	class ContactsImplementation : IContacts
	{
		public bool PreferContactAggregation { get; set; }
		public IQueryable<Contact> Contacts =>
			(Stubs.PhoneData.Read () ["contacts"]?.ToObject<List<Contact>> () ?? new List<Contact> ()).AsQueryable ();
	}
}

namespace Plugin.Contacts.Abstractions
{
	public interface IContacts
	{
		bool PreferContactAggregation { get; set; }
		IQueryable<Contact> Contacts { get; }
	}

	public class Contact
	{
		public string DisplayName { get; set; }
		public string LastName { get; set; }
		public List<Phone> Phones { get; set; } = new List<Phone> ();
		public List<Email> Emails { get; set; } = new List<Email> ();
	}

	public class Phone
	{
		public string Number { get; set; }
	}

	public class Email
	{
		public string Address { get; set; }
	}
}
