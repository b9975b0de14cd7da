namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// Text forms of amounts as the screens show them, in the user's culture.
	/// </summary>
	public class Format
	{
		/// <summary>An amount of money, e.g. "$1,234.50".</summary>
		public static string Currency(decimal value)
		{
			return value.ToString("C");
		}

		/// <summary>An amount of money, e.g. "$1,234.50".</summary>
		public static string Currency(double value)
		{
			return value.ToString("C");
		}

		/// <summary>A number with thousands separators and the digits given after the point, e.g. "1,234.5000".</summary>
		public static string Financial(double value, int digits)
		{
			return value.ToString("N" + digits);
		}
	}
}
