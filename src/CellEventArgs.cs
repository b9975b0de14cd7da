using System;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Containts information related to an edit event.
	/// </summary>
	public class CellEventArgs : System.EventArgs
	{
		#region Public Methods
		/// <summary>
		/// Clear the edit arguments.
		/// </summary>
		public void Clear()
		{
			// This restores the state of a new instance, including EventArgs.Empty rather than
			// null, so one instance can be reused across edits.
			this.Value = null;
			this.Column = null;
			this.Row = 0;
            this.eventArgs = EventArgs.Empty;
		}
		#endregion

		#region Properties
		/// <remarks>
		/// Get or set the new value.
		/// </remarks>
		public object Value
		{
			get { return this.val; }
			set { this.val = value; }
		}
		/// <remarks>
		/// Get or set the column indexer.
		/// </remarks>
		public Column Column
		{
			get { return this.col; }
			set { this.col = value; }
		}
		/// <remarks>
		/// Get or set the row indexer.
		/// </remarks>
		public int Row
		{
			get { return this.row; }
			set { this.row = value; }
		}
        /// <summary>
        /// Get or set the standard event arguments.
        /// </summary>
        public EventArgs EventArgs
        {
            get { return this.eventArgs; }
            set { this.eventArgs = value; }
        }
        /// <summary>
        /// Starts as EventArgs.Empty, so the property is never null unless a caller sets it so.
        /// </summary>
        private EventArgs eventArgs = EventArgs.Empty;
		#endregion

		#region Member Variables
		private Object val;
		private Column col;
		private int row;
		#endregion
	}
}
