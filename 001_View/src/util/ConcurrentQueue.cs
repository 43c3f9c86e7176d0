namespace util
{
    /// <summary>
    /// Thread-safe queue: socket threads enqueue, the main thread dequeues in Update.
    /// </summary>
    public class ConcurrentQueue<T> : System.Collections.Concurrent.ConcurrentQueue<T>
    {
    }
}
