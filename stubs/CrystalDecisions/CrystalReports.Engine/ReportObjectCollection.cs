// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: ReportObjectCollection.
using System.Collections;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// The report objects of a layout, in the order declared.
	/// </summary>
	public class ReportObjectCollection : IEnumerable
	{
		private ArrayList reportObjects = new ArrayList();

		/// <summary>The object of this name, or null when the layout has none.</summary>
		public ReportObject this[string name]
		{
			get
			{
				foreach (ReportObject reportObject in reportObjects)
				{
					if (reportObject.Name == name)
					{
						return reportObject;
					}
				}
				return null;
			}
		}

		/// <summary>Number of report objects.</summary>
		public int Count
		{
			get
			{
				return reportObjects.Count;
			}
		}

		/// <summary>Enumerates the report objects in the order declared.</summary>
		public IEnumerator GetEnumerator()
		{
			return reportObjects.GetEnumerator();
		}

		internal void Add(ReportObject reportObject)
		{
			reportObjects.Add(reportObject);
		}
	}
}
