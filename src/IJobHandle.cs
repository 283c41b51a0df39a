/// <summary>
/// Lets callers poll a job for completion, read its untyped result, or cancel it.
/// </summary>
internal interface IJobHandle
{
	bool IsComplete();

	object Result();

	void Cancel();
}
