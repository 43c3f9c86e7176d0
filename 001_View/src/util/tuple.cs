/*
 * Mutable two- and three-slot holders with public fields and no constructor; instances compare by
 * reference.
 */
namespace util
{
    public class tuple2<T1, T2>
    {
        public T1 t1;
        public T2 t2;
    }

    public class tuple3<T1, T2, T3>
    {
        public T1 t1;
        public T2 t2;
        public T3 t3;
    }
}
