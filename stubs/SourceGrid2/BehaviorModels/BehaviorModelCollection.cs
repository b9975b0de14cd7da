// Stand-in for the third-party SourceGrid2 behaviour list of a cell (grid control), not available here.
using System.Collections;

namespace SourceGrid2.BehaviorModels
{
	/// <summary>The behaviours of a cell, called in the order they were added.</summary>
	public class BehaviorModelCollection : CollectionBase
	{
		public void Add(IBehaviorModel behavior)
		{
			List.Add(behavior);
		}

		/// <summary>
		/// A copy to walk while calling the behaviours, since a handler may add more.
		/// </summary>
		internal IBehaviorModel[] ToArray()
		{
			IBehaviorModel[] result = new IBehaviorModel[Count];
			InnerList.CopyTo(result);
			return result;
		}
	}
}
