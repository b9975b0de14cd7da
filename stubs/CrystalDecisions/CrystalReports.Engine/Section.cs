// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: Section.
namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A band of the report layout (header, chart, details, footer).
	/// </summary>
	public class Section
	{
		private string name;
		private int height;

		internal Section(string name, int height)
		{
			this.name = name;
			this.height = height;
		}

		/// <summary>The section's name in the layout.</summary>
		public string Name
		{
			get
			{
				return name;
			}
		}

		/// <summary>Height in twips.</summary>
		public int Height
		{
			get
			{
				return height;
			}
		}
	}
}
