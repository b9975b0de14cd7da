namespace JalmeTro.ClubAccounting
{
	/// <summary>
	/// Why a ClubDatabaseException was thrown; 0 (no name) when the file can't be read at all.
	/// </summary>
	public enum ClubDatabaseExceptionReason
	{
		/// <summary>The club file was written with another schema version.</summary>
		SchemaVersionMismatch = 1,
		/// <summary>The club list names a club file outside the data folder.</summary>
		ConflictingClubDataPath = 2
	}
}
