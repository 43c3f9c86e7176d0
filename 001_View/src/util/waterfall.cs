using System.Collections.Generic;

namespace util
{
    /// <summary>
    /// Runs asynchronous steps one after another: each step gets the callback that starts the
    /// next one, and the last step's callback calls onDone.
    /// </summary>
    public class waterfall
    {
        private functional _onDone;
        private List<functional<functional>> _steps = new List<functional<functional>>();

        public waterfall(functional onDone)
        {
            _onDone = onDone;
        }

        public void add(functional<functional> step)
        {
            _steps.Add(step);
        }

        public void run()
        {
            _run(0);
        }

        private void _run(int index)
        {
            if (index < _steps.Count)
            {
                _steps[index](() => _run(index + 1));
            }
            else if (_onDone != null)
            {
                _onDone();
            }
        }
    }
}
