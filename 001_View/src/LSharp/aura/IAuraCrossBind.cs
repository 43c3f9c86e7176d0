/*
 * Adapts a script-side aura class to the host IAura interface so battle code can call it like a
 * native object. IAuraCrossBind reports IAura as its Type, and CreateBind wraps each script
 * instance it is given in an ISkillBinder. That binder looks up each hook method once, in its
 * constructor, by name and exact parameter types. Every IAura call then forwards its arguments to
 * the cached method on the same instance, using the stored thread context.
 */
using CLRSharp;
using config;
using core;
using System;

namespace LSharp.aura
{
    public class IAuraCrossBind : ICrossBind
    {
        /// <summary>
        /// Thread context handed in at construction and passed unchanged to every binder this
        /// object creates.
        /// </summary>
        ThreadContext context;
        public IAuraCrossBind(ThreadContext context)
        {
            this.context = context;
        }
        public Type Type
        {
            get { return typeof(IAura); }
        }

        public object CreateBind(CLRSharp.CLRSharp_Instance inst)
        {
            return new ISkillBinder(inst, context);
        }

        /// <summary>
        /// Wraps one script instance, and each method here only forwards to the script, so all aura
        /// behavior lives in the script class.
        /// </summary>
        public class ISkillBinder : IAura
        {
            CLRSharp.CLRSharp_Instance inst;
            ThreadContext context;




            /// <summary>
            /// Cached script hooks filled in by the constructor; any hook whose name the script
            /// type lacks stays null.
            /// </summary>
            CLRSharp.IMethod _onInit;
            CLRSharp.IMethod _onTurnBegin;
            CLRSharp.IMethod _onTurnEnd;
            CLRSharp.IMethod _afterMove;

            CLRSharp.IMethod _onAdd;
            CLRSharp.IMethod _onRemove;
            CLRSharp.IMethod _onHit;
            
            

            public ISkillBinder(CLRSharp.CLRSharp_Instance inst, ThreadContext context)
            {
                this.inst = inst;
                this.context = context;

                // Scans the script type's method names once per instance and resolves only those
                // that match a hook, so no lookup happens per call. Each GetMethod names the exact
                // parameter types its wrapper passes; for example OnTurnBegin resolves as (bool,
                // opt_effected).
                string[] mtdNames = this.inst.type.GetMethodNames();
                foreach (string name in mtdNames)
                {
                    if (name == "OnInit")
                    {
                        // OnInit is the only hook taking four host objects, in the order AuraMgr,
                        // BattleUnit, opt_effected, Halo, and the wrapper below passes them in
                        // that same order.
                        _onInit = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(AuraMgr)), context.environment.GetType(typeof(BattleUnit)), context.environment.GetType(typeof(common.opt_effected)), context.environment.GetType(typeof(Halo))));
                    }
                    if (name == "OnTurnBegin")
                    {
                        _onTurnBegin = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(bool)), context.environment.GetType(typeof(common.opt_effected))));
                    }
                    if(name == "OnTurnEnd")
                    {
                        _onTurnEnd = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(bool)), context.environment.GetType(typeof(common.opt_effected))));
                    }
                    if(name == "AfterMove")
                    {
                        _afterMove = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(bool)), context.environment.GetType(typeof(common.opt_effected))));
                    }
                    if (name == "OnAdd")
                    {
                        _onAdd = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(bool)), context.environment.GetType(typeof(bool))));
                    }

                    if (name == "OnRemove")
                    {
                        // Resolved with an empty parameter list, matching the argument-free invoke
                        // in OnRemove below.
                        _onRemove = inst.type.GetMethod(name, MethodParamList.constEmpty());
                    }

                    if(name == "OnHit")
                    {
                        _onHit = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(bool)), context.environment.GetType(typeof(common.opt_effected))));
                    }
                    
                }
            }




            /// <summary>
            /// If the script defined no OnInit, _onInit is null and this call throws
            /// NullReferenceException; the same holds for every wrapper here.
            /// </summary>
            public void OnInit(AuraMgr manager, BattleUnit hero, common.opt_effected data, Halo auraConfig)
            {
                _onInit.Invoke(context, this.inst, manager,hero,data,auraConfig);
            }

            public void OnAdd(bool myTurn, bool isReconnect)
            {
                _onAdd.Invoke(context, this.inst, myTurn, isReconnect);
            }

            public void OnTurnBegin(bool myTurn, common.opt_effected data)
            {
                _onTurnBegin.Invoke(context, this.inst, myTurn, data);
            }


            public void OnTurnEnd(bool myTurn, common.opt_effected data)
            {
                _onTurnEnd.Invoke(context, this.inst, myTurn,data);
            }

            public void AfterMove(bool myTurn, common.opt_effected data)
            {
                _afterMove.Invoke(context, this.inst, myTurn, data);
            }



            public void OnHit(bool myTurn, common.opt_effected data)
            {
                _onHit.Invoke(context, this.inst, myTurn, data);
            }

            public void OnRemove()
            {
                _onRemove.Invoke(context, this.inst);
            }
        }

    }

}
