/// <summary>
/// A single parameterless void UpdateEx method that implementers provide.
/// </summary>
internal interface IUpdate
{
    void UpdateEx();
}
