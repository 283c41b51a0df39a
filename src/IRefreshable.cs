/// <summary>
/// Declares a single parameterless Refresh method that returns nothing, for implementing types.
/// </summary>
internal interface IRefreshable
{
	void Refresh();
}
