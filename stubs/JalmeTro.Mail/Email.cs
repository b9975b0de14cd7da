// Stand-in for the maker's library JalmeTro.Mail (not available here): Email.
using System;
using System.Text.RegularExpressions;

namespace JalmeTro.Mail
{
	/// <summary>
	/// An e-mail address.
	/// </summary>
	public class Email
	{
		// addr-spec = local-part "@" domain; each a dot-atom, or a quoted string / domain literal.
		private const string Atom = @"[A-Za-z0-9!#$%&'*+/=?^_`{|}~\-]+";
		private static readonly Regex addrSpec = new Regex(
			"^(?<local>" + Atom + @"(?:\." + Atom + @")*|""(?:[^""\\\r\n]|\\.)*"")" +
			"@(?<domain>" + Atom + @"(?:\." + Atom + @")*|\[[^\[\]\\\r\n]*\])$", RegexOptions.ExplicitCapture);

		private string address;

		/// <summary>The address, "local@domain"; null until one has been parsed.</summary>
		public string Address
		{
			get { return address; }
		}

		/// <summary>
		/// Takes a bare address ("local-part@domain", surrounding blanks ignored).
		/// </summary>
		/// <returns>False, leaving the address unchanged, when the text is not such an address.</returns>
		public bool ParseAddressSpec(string text)
		{
			if (text == null)
				return false;
			Match m = addrSpec.Match(text.Trim());
			if (!m.Success)
				return false;
			address = m.Value;
			return true;
		}

		public override string ToString()
		{
			return address;
		}
	}
}
