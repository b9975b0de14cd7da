// Stand-in for the maker's library JalmeTro.Mail (not available here): EmailCollection.
using System;
using System.Collections;

namespace JalmeTro.Mail
{
	/// <summary>
	/// A list of e-mail addresses, such as the recipients of one message.
	/// </summary>
	public class EmailCollection : CollectionBase
	{
		/// <summary>Adds an address to the end of the list.</summary>
		public void Add(Email email)
		{
			List.Add(email);
		}

		public Email this[int index]
		{
			get { return (Email)List[index]; }
		}
	}
}
