/// <summary>
/// Declares one method, CreateJob, which returns an IJobHandle for the created job.
/// </summary>
internal interface IJobFactory
{
	IJobHandle CreateJob();
}
