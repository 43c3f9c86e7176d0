/*
 * Lets the script environment hand out IConfig objects backed by script instances: Type names the
 * covered interface, and CreateBind wraps each instance in an IConfigBinder that shares this
 * ThreadContext. The binder resolves FillGridMutexMap once when it is built, and each later call
 * passes the caller's dictionary to that script method unchanged.
 */
using CLRSharp;
using System;
using System.Collections.Generic;

namespace LSharp.skill
{
    /// <summary>
    /// Tells the script environment to wrap script instances implementing IConfig in an
    /// IConfigBinder.
    /// </summary>
    public class IConfigCrossBind : ICrossBind
    {
        ThreadContext context;
        public IConfigCrossBind(ThreadContext context)
        {
            this.context = context;
        }
        public Type Type
        {
            get { return typeof(IConfig); }
        }

        public object CreateBind(CLRSharp.CLRSharp_Instance inst)
        {
            return new IConfigBinder(inst, context);
        }

        public class IConfigBinder : IConfig
        {
            CLRSharp.CLRSharp_Instance inst;
            ThreadContext context;

            CLRSharp.IMethod _fillGridMutexMap;

            public IConfigBinder(CLRSharp.CLRSharp_Instance inst, ThreadContext context)
            {
                this.inst = inst;
                this.context = context;

                // Scans the method names the script type declares. On a match it resolves
                // FillGridMutexMap by its one-parameter signature, with the parameter type mapped
                // through context.environment.GetType, so only a script method taking that exact
                // dictionary type is bound; otherwise the field stays null.
                string[] mtdNames = this.inst.type.GetMethodNames();
                foreach (string name in mtdNames)
                {
                    if (name == "FillGridMutexMap")
                    {
                        _fillGridMutexMap = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(Dictionary<string, Dictionary<string, bool>>))));
                    }
                }
            }

            public void FillGridMutexMap(Dictionary<string, Dictionary<string, bool>> mutexMap)
            {
                _fillGridMutexMap.Invoke(context, this.inst, mutexMap);
            }
        }
    }
}
