/// <summary>
/// Immutable holder for three strings, set once by the constructor and returned unchanged by one
/// getter each.
/// </summary>
public sealed class PlaceRecord
{
	private readonly string first;
	private readonly string second;
	private readonly string third;

	public PlaceRecord(string first, string second, string third)
	{
		this.first = first;
		this.second = second;
		this.third = third;
	}

	public string GetFirst()
	{
		return first;
	}

	public string GetSecond()
	{
		return second;
	}

	public string GetThird()
	{
		return third;
	}
}
