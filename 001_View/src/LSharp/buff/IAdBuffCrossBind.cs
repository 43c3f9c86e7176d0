/*
 * Adapts a script-side ad-buff class to the host IAdBuff interface. IAdBuffCrossBind reports
 * IAdBuff as its Type, and CreateBind wraps each script instance in an IAdBuffBinder. The binder
 * resolves six hooks once in its constructor by name and fixed parameter types. Each interface
 * method then forwards its arguments unchanged to the cached method on the wrapped instance.
 */
using CLRSharp;
using config;
using System;
using System.Collections.Generic;

namespace LSharp.buff
{
    public class IAdBuffCrossBind : ICrossBind
    {
        ThreadContext context;
        public IAdBuffCrossBind(ThreadContext context)
        {
            this.context = context;
        }
        public Type Type
        {
            get { return typeof(IAdBuff); }
        }

        public object CreateBind(CLRSharp.CLRSharp_Instance inst)
        {
            return new IAdBuffBinder(inst, context);
        }

        public class IAdBuffBinder : IAdBuff
        {
            CLRSharp.CLRSharp_Instance inst;
            ThreadContext context;

            /// <summary>
            /// One cached script method per IAdBuff member; each stays null if the script type has
            /// no method of that name, and its wrapper then throws NullReferenceException.
            /// </summary>
            CLRSharp.IMethod _OnEvent;
            CLRSharp.IMethod _OnEventWithEffects;
            CLRSharp.IMethod _OnEventWithParam;
            CLRSharp.IMethod _GetValue;
            CLRSharp.IMethod _SetValue;
            CLRSharp.IMethod _Init;
            

            public IAdBuffBinder(CLRSharp.CLRSharp_Instance inst,ThreadContext context)
            {
                this.inst = inst;
                this.context = context;

                // Every listed name is tested against all six hook names, so a name listed more
                // than once just resolves the same signature again.
                string[] mtdNames = this.inst.type.GetMethodNames();
                foreach (string name in mtdNames)
                {
                    if (name == "OnEvent")
                    {
                        // Resolved with a single string parameter, matching OnEvent(string) below.
                        _OnEvent = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(string))));
                    }
                    if (name == "OnEventWithEffects")
                    {
                        _OnEventWithEffects = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(string)),context.environment.GetType(typeof(List<common.adeffect>))));
                    }

                    if (name == "OnEventWithParam")
                    {
                        _OnEventWithParam = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(string)),context.environment.GetType(typeof(object))));
                    }

                    if(name =="GetValue")
                    {
                        // Resolved with the same (string, object) shape as SetValue.
                        _GetValue = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(string)), context.environment.GetType(typeof(object))));
                    }

                    if (name =="SetValue")
                    {
                        // Resolved with (string, object), so a script SetValue must take exactly
                        // these two parameters.
                        _SetValue = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(string)), context.environment.GetType(typeof(object))));
                    }

                    if(name == "Init")
                    {
                        _Init = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(core.BuffHolder)), context.environment.GetType(typeof(config.Buff))));
                    }

                }
            }

            public void OnEvent(string name)
            {
                _OnEvent.Invoke(context, this.inst, name);
            }

            public void OnEventWithEffects(string name,List<common.adeffect> eff)
            {
                _OnEventWithEffects.Invoke(context, this.inst, name,eff);
            }


            public void OnEventWithParam(string name,object param)
            {
                _OnEventWithParam.Invoke(context, this.inst, name,param);
            }
            /// <summary>
            /// The invoke result is dropped, so the script can hand data back only by changing the
            /// object passed as outValue.
            /// </summary>
            public void GetValue(string key,object outValue)
            {
                _GetValue.Invoke(context, this.inst, key,outValue);
            }

            public void SetValue(string key,object inValue)
            {
                _SetValue.Invoke(context, this.inst, key, inValue);
            }


            /// <summary>
            /// Passes the holder and buff config in the (BuffHolder, Buff) order the constructor
            /// resolved Init with.
            /// </summary>
            public void Init(core.BuffHolder holder, Buff config)
            {
                _Init.Invoke(context, this.inst, holder, config);
            }


        }
    }
}
