using System;

namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// A club file or the club list can't be used; Reason tells why (0 when the file can't be read
	/// at all, the message then says why).
	/// </summary>
	public class ClubDatabaseException : Exception
	{
		private readonly ClubDatabaseExceptionReason reason;

		public ClubDatabaseException(ClubDatabaseExceptionReason reason, string message)
			: this(reason, message, null)
		{
		}

		public ClubDatabaseException(ClubDatabaseExceptionReason reason, string message, Exception inner)
			: base(message, inner)
		{
			this.reason = reason;
		}

		/// <summary>Why the club can't be used.</summary>
		public ClubDatabaseExceptionReason Reason
		{
			get { return reason; }
		}
	}
}
