// Stand-in for the third-party SourceGrid2.DataModels.EditorTextBox (grid control), not available here.
using System;
using System.Globalization;

namespace SourceGrid2.DataModels
{
	/// <summary>
	/// Makes a cell editable in the grid's text box; the text typed is turned into a value of the
	/// cell's type (decimal or string) before it is written with SetValue.
	/// </summary>
	public class EditorTextBox
	{
		private readonly Type valueType;

		public EditorTextBox(Type valueType)
		{
			this.valueType = valueType;
		}

		/// <summary>
		/// Turns the text into a value of the cell's type; false when the text is not a number for a
		/// decimal cell.
		/// </summary>
		internal bool TryConvert(string text, out object value)
		{
			value = text;
			if (valueType != typeof(decimal))
			{
				return true;
			}
			decimal d;
			NumberStyles styles = NumberStyles.Number | NumberStyles.AllowCurrencySymbol;
			if (decimal.TryParse(text, styles, CultureInfo.CurrentCulture, out d) || decimal.TryParse(text, styles, CultureInfo.InvariantCulture, out d))
			{
				value = d;
				return true;
			}
			return false;
		}
	}
}
