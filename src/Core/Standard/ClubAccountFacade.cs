namespace JalmeTro.ClubAccounting.Standard
{
	/// <summary>
	/// What every club account shares: whether it is the petty cash fund.
	/// </summary>
	public class ClubAccountFacade
	{
		/// <summary>True for the petty cash fund.</summary>
		public bool cca_is_petty_cash { get; set; }
	}
}
