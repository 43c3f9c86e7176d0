namespace util
{
    public delegate void functional();
    public delegate void functional<T>(T t);
    public delegate void functional<T1, T2>(T1 t1, T2 t2);
    public delegate R functional_ret<T, R>(T t);

    public static class functional_tool
    {
        /// <summary>
        /// The same callback as an NGUI EventDelegate.Callback (tween onFinished and the like).
        /// </summary>
        public static EventDelegate.Callback adapt_to(this functional f)
        {
            return new EventDelegate.Callback(f);
        }
    }
}
