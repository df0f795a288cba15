namespace Normevio.Controls
{
    /// <summary>
    /// An object that knows whether it was edited since it was loaded or saved.
    /// </summary>
    public interface IChangeable
    {
        bool IsChanged { get; set; }
    }

    /// <summary>
    /// An object that is only marked as deleted until the list is saved.
    /// </summary>
    public interface ICanDelete
    {
        bool Deleted { get; set; }
    }
}
