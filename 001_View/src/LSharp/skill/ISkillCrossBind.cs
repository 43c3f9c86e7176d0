/*
 * Bridges script classes that implement ISkill to host code: CreateBind wraps each script instance
 * in an ISkillBinder that keeps the instance and this ThreadContext. The binder resolves Prepare,
 * Cast, AdCast, CanCastNow and Counter once, at construction, matching each by name and parameter
 * list. Each ISkill method afterwards invokes the stored handle on the instance with the caller's
 * arguments.
 */
using CLRSharp;
using System;
using System.Collections.Generic;

namespace LSharp.skill
{
    /// <summary>
    /// Tells the script environment to wrap script instances implementing ISkill in an
    /// ISkillBinder.
    /// </summary>
    public class ISkillCrossBind : ICrossBind
    {
        ThreadContext context;
        public ISkillCrossBind(ThreadContext context)
        {
            this.context = context;
        }
        public Type Type
        {
            get { return typeof(ISkill); }
        }

        public object CreateBind(CLRSharp.CLRSharp_Instance inst)
        {
            return new ISkillBinder(inst, context);
        }

        public class ISkillBinder : ISkill
        {
            CLRSharp.CLRSharp_Instance inst;
            ThreadContext context;

            CLRSharp.IMethod _prepare;
            CLRSharp.IMethod _cast;
            CLRSharp.IMethod _adCast;
            CLRSharp.IMethod _canCastNow;
            CLRSharp.IMethod _counter;

            public ISkillBinder(CLRSharp.CLRSharp_Instance inst, ThreadContext context)
            {
                this.inst = inst;
                this.context = context;

                // Walks the names the script type declares and resolves only the five it
                // recognises. A name the script lacks leaves its handle null, so the script must
                // define every method the host will call.
                string[] mtdNames = this.inst.type.GetMethodNames();
                foreach (string name in mtdNames)
                {
                    if (name == "Prepare")
                    {
                        // Parameter types go through context.environment.GetType so the lookup
                        // compares them in the interpreter's own type terms. Prepare must take a
                        // core.Skill and then a core.BattleUnit, in that order.
                        _prepare = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(core.Skill)), context.environment.GetType(typeof(core.BattleUnit))));
                    }
                    if (name == "Cast")
                    {
                        _cast = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(List<EffectData>)), context.environment.GetType(typeof(bool))));
                    }
                    if (name == "AdCast")
                    {
                        _adCast = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(List<common.adeffect>))));
                    }
                    if (name == "CanCastNow")
                    {
                        // CanCastNow and Counter are looked up with an empty parameter list, which
                        // is why their Invoke calls below pass null for the arguments.
                        _canCastNow = inst.type.GetMethod(name, MethodParamList.constEmpty());
                    }
                    if (name == "Counter")
                    {
                        _counter = inst.type.GetMethod(name, MethodParamList.constEmpty());
                    }
                }
            }

            public void Prepare(core.Skill skill, core.BattleUnit caster)
            {
                _prepare.Invoke(context, this.inst, skill, caster);
            }

            public void Cast(List<EffectData> data, bool isMyTurn)
            {
                _cast.Invoke(context, this.inst, data, isMyTurn);
            }

            public void AdCast(List<common.adeffect> effs)
            {
                _adCast.Invoke(context, this.inst, effs);
            }

            public int CanCastNow()
            {
                // The interpreter returns the script's int as an object; it is read as a VBox and
                // converted with ToInt, and Counter below does the same with ToBool.
                return (_canCastNow.Invoke(context, this.inst, null) as VBox).ToInt();
            }

            public bool Counter()
            {
                return (_counter.Invoke(context, this.inst, null) as VBox).ToBool();
            }
        }
    }
}
