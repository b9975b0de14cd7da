namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// Small helpers for values coming from the screens.
	/// </summary>
	public class CUtils
	{
		/// <summary>The value's text, or "" for null.</summary>
		public static string notNull(object value)
		{
			return value == null ? "" : value.ToString();
		}
	}
}
