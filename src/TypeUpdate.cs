/// <summary>
/// Update stage, as reported by IWrapperIK.GetTypeUpdate, with Common as zero.
/// </summary>
public enum TypeUpdate {
    Common,
    Fixed,
    OnAnimatorIK,
    LateUpdate,
    Update
}
