namespace config
{
    /// <summary>
    /// A config table row, keyed by getID().
    /// </summary>
    public interface IConfigEntity<T>
    {
        T getID();
    }
}
