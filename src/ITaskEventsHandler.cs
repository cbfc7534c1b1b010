public interface ITaskEventsHandler
{
	void OnStart(TaskParams prms);
	/// <summary>
	/// OnFail and OnCancel are separate, as FAIL and CANCEL are in TaskDefStates.
	/// </summary>
	void OnFail(TaskParams prms);
	void OnCancel(TaskParams prms);
	void OnComplete(TaskParams prms);
	void OnError(TaskParams prms); // Can be thrown only by Root task
}
