namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// Told how far a long operation of the club (import, export, saving) has come.
	/// </summary>
	public interface IProgressHandler
	{
		/// <summary>fractionComplete runs from 0 to 1.</summary>
		void Progress(double fractionComplete);

		/// <summary>fractionComplete runs from 0 to 1; message says what is being done.</summary>
		void Progress(double fractionComplete, string message);
	}
}
