// Stand-in for the maker's library JalmeTro.AppServices (not available here): UpdateResult.
using System;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// The outcome of the last call to Update.CheckForUpdates or Update.Download.
	/// </summary>
	public enum UpdateResult
	{
		/// <summary>The server lists updates (after Download: they were fetched).</summary>
		UpdatesAvailable,

		/// <summary>No updates; the server sent a message instead (Update.Message).</summary>
		InformationalMessage,

		/// <summary>The server could not be reached.</summary>
		NetworkError,

		/// <summary>The server's name did not resolve.</summary>
		NameError,

		/// <summary>The server answered with an error or an answer that could not be read (Update.Message).</summary>
		ServerError,
	}
}
