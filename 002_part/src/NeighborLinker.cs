internal sealed class NeighborLinker
{
	public static MainForm LinkedModel;

	public NeighborLinker()
	{
	}

	/// <summary>
	/// Links the four nodes as a ring, 0-1-2-3-0, each node getting its two ring neighbours. Shared
	/// edges add duplicates unless lek skips them.
	/// </summary>
	public static void LinkNeighbors(Element element)
	{
		element.GetNodes()[0].lek.Add(element.GetNodes()[1]);
		element.GetNodes()[0].lek.Add(element.GetNodes()[3]);
		element.GetNodes()[1].lek.Add(element.GetNodes()[0]);
		element.GetNodes()[1].lek.Add(element.GetNodes()[2]);
		element.GetNodes()[2].lek.Add(element.GetNodes()[1]);
		element.GetNodes()[2].lek.Add(element.GetNodes()[3]);
		element.GetNodes()[3].lek.Add(element.GetNodes()[2]);
		element.GetNodes()[3].lek.Add(element.GetNodes()[0]);
	}

	/// <summary>
	/// Each node records every element that uses it.
	/// </summary>
	public static void AddBackReferences(Element element)
	{
		element.GetNodes()[0].lej.Add(element);
		element.GetNodes()[1].lej.Add(element);
		element.GetNodes()[2].lej.Add(element);
		element.GetNodes()[3].lej.Add(element);
	}
}
