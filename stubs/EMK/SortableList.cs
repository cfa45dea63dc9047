// Stand-in for EMK.Collections.SortableList (an outside collections library that can't be had).
// ReqOrAssgnInfo.cs declares a field of this type (PlanInfo.linkeds); no member of it is
// called anywhere, so it is the list it derives from.
namespace EMK.Collections
{
	public class SortableList : System.Collections.ArrayList
	{
	}
}
