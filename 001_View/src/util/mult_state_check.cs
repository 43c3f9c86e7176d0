using System.Collections.Generic;

namespace util
{
    /// <summary>
    /// Joins asynchronous steps: every step takes a CheckObj (or adds a key) and the ready function
    /// runs each time the last pending one is released (or its key is ready). reset drops whatever
    /// is pending; a CheckObj made before the reset no longer counts.
    /// </summary>
    public class mult_state_check
    {
        public class CheckObj
        {
            private mult_state_check _owner;
            private int _round;

            internal CheckObj(mult_state_check owner)
            {
                _owner = owner;
                _round = owner._round;
            }

            public void Release()
            {
                mult_state_check owner = _owner;
                _owner = null;
                if (owner != null && owner._round == _round)
                {
                    owner._count--;
                    owner._check();
                }
            }
        }

        public object errStore;

        private functional _readyFun;
        private int _count;
        private int _round;
        private HashSet<object> _keys = new HashSet<object>();

        public void set_ready_fun(functional fun)
        {
            _readyFun = fun;
        }

        public CheckObj create_check_obj()
        {
            _count++;
            return new CheckObj(this);
        }

        public void add_check(object key)
        {
            _keys.Add(key);
        }

        public void ready(object key)
        {
            if (_keys.Remove(key))
            {
                _check();
            }
        }

        public void reset()
        {
            _round++;
            _count = 0;
            _keys.Clear();
            errStore = null;
        }

        private void _check()
        {
            if (_count == 0 && _keys.Count == 0 && _readyFun != null)
            {
                _readyFun();
            }
        }
    }
}
