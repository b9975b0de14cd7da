// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: ReportObject.
namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A named object placed on the report layout. Positions and sizes are in twips.
	/// </summary>
	public abstract class ReportObject
	{
		private string name;
		private ObjectFormat objectFormat = new ObjectFormat();

		/// <summary>Creates an object of this name at this place and size.</summary>
		protected ReportObject(string name, int left, int width, int height)
		{
			this.name = name;
			Left = left;
			Width = width;
			Height = height;
		}

		/// <summary>The object's name in the layout.</summary>
		public string Name
		{
			get
			{
				return name;
			}
		}

		/// <summary>Distance from the left of the page content.</summary>
		public int Left { get; set; }

		/// <summary>Width.</summary>
		public int Width { get; set; }

		/// <summary>Height.</summary>
		public int Height { get; set; }

		/// <summary>How the object shows (whether it is suppressed).</summary>
		public ObjectFormat ObjectFormat
		{
			get
			{
				return objectFormat;
			}
		}
	}
}
