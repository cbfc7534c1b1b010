/// <summary>
/// Task states: NONE, START, then COMPLETE, CANCEL, FAIL and ABANDONED.
/// </summary>
public enum TaskDefStates
{
	NONE,
	START,
	COMPLETE,
	CANCEL,
    FAIL,
	ABANDONED
}
