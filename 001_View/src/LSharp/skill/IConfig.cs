using System.Collections.Generic;

namespace LSharp.skill
{
    /// <summary>
    /// A config script: fills which board items may share a grid.
    /// </summary>
    public interface IConfig
    {
        void FillGridMutexMap(Dictionary<string, Dictionary<string, bool>> mutexMap);
    }

    public interface IConfigCreator
    {
        IConfig create();
    }
}
