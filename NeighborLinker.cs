internal sealed class NeighborLinker
{
	public static MainForm LinkedModel;

	public NeighborLinker()
	{
	}

	/// <summary>
	/// Links the four nodes as a ring, 0-1-2-3-0, each node getting its two ring neighbours. Shared
	/// edges add duplicates unless LinkedCells skips them.
	/// </summary>
	public static void LinkNeighbors(Element element)
	{
		element.GetNodes()[0].LinkedCells.Add(element.GetNodes()[1]);
		element.GetNodes()[0].LinkedCells.Add(element.GetNodes()[3]);
		element.GetNodes()[1].LinkedCells.Add(element.GetNodes()[0]);
		element.GetNodes()[1].LinkedCells.Add(element.GetNodes()[2]);
		element.GetNodes()[2].LinkedCells.Add(element.GetNodes()[1]);
		element.GetNodes()[2].LinkedCells.Add(element.GetNodes()[3]);
		element.GetNodes()[3].LinkedCells.Add(element.GetNodes()[2]);
		element.GetNodes()[3].LinkedCells.Add(element.GetNodes()[0]);
	}

	/// <summary>
	/// Each node records every element that uses it.
	/// </summary>
	public static void AddBackReferences(Element element)
	{
		element.GetNodes()[0].Elements.Add(element);
		element.GetNodes()[1].Elements.Add(element);
		element.GetNodes()[2].Elements.Add(element);
		element.GetNodes()[3].Elements.Add(element);
	}
}
