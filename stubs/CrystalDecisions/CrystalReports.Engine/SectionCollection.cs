// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: SectionCollection.
using System.Collections;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// The sections of a report in layout order. A section asked for by a name or a position the
	/// layout does not declare is added then, with the default height.
	/// </summary>
	public class SectionCollection
	{
		/// <summary>Height in twips of a section the layout does not declare (half an inch).</summary>
		public const int DefaultHeight = 720;

		private ArrayList sections = new ArrayList();

		/// <summary>The section at this position; positions past the last add sections named SectionN.</summary>
		public Section this[int index]
		{
			get
			{
				while (sections.Count <= index)
				{
					Add("Section" + (sections.Count + 1), DefaultHeight);
				}
				return (Section)sections[index];
			}
		}

		/// <summary>The section of this name.</summary>
		public Section this[string name]
		{
			get
			{
				foreach (Section section in sections)
				{
					if (section.Name == name)
					{
						return section;
					}
				}
				return Add(name, DefaultHeight);
			}
		}

		internal Section Add(string name, int height)
		{
			Section section = new Section(name, height);
			sections.Add(section);
			return section;
		}
	}
}
