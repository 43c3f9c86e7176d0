/*
 * Adapts a script-side buff class to the host IBuff interface, and defines MyLSharpString, a
 * mutable holder for carrying text back out of a script. IBuffCrossBind reports IBuff as its Type
 * and wraps each script instance in an ISkillBinder through CreateBind. The binder resolves
 * fourteen hooks once in its constructor by name and exact parameter types. Turn and event hooks
 * forward their arguments; CanMove, CanCastSkill, CurrBuffTurn and RemainBuffTurn read the
 * script's return as a VBox and unwrap it to bool or int, while GetData returns the raw invoke
 * result.
 */
using CLRSharp;
using System;

using core;
using config;

namespace LSharp.buff
{
    /// <summary>
    /// Reference holder around a string so a script can assign str and the caller sees the new text
    /// after the call; ShowInfo has no other way to return text.
    /// </summary>
    public class MyLSharpString
    {
        public string str;
    }

    public class IBuffCrossBind : ICrossBind
    {
        /// <summary>
        /// Thread context passed unchanged to every binder this cross-bind creates.
        /// </summary>
        ThreadContext context;
        public IBuffCrossBind(ThreadContext context)
        {
            this.context = context;
        }
        public Type Type
        {
            get { return typeof(IBuff); }
        }

        public object CreateBind(CLRSharp.CLRSharp_Instance inst)
        {
            return new ISkillBinder(inst, context);
        }

        public class ISkillBinder : IBuff
        {
            CLRSharp.CLRSharp_Instance inst;
            ThreadContext context;

            /// <summary>
            /// Cached script hooks; each remains null when the script type defines no method of
            /// that name, and its wrapper then throws NullReferenceException on call.
            /// </summary>
            CLRSharp.IMethod _onTurnBegin;
            CLRSharp.IMethod _onTurnEnd;
            CLRSharp.IMethod _afterMove;
            CLRSharp.IMethod _afterAttack;

            CLRSharp.IMethod _onAdd;
            CLRSharp.IMethod _onHurt;
            CLRSharp.IMethod _onRemove;

            CLRSharp.IMethod _canMove;
            CLRSharp.IMethod _canCastSkill;

            CLRSharp.IMethod _currBuffTurn;
            CLRSharp.IMethod _remainBuffTurn;

            CLRSharp.IMethod _showInfo;

            CLRSharp.IMethod _getData;
            CLRSharp.IMethod _onData;

            public ISkillBinder(CLRSharp.CLRSharp_Instance inst, ThreadContext context)
            {
                this.inst = inst;
                this.context = context;

                // Scans the script's method names once per instance and resolves only matching
                // hooks, each with the exact parameter types its wrapper passes.
                string[] mtdNames = this.inst.type.GetMethodNames();
                foreach (string name in mtdNames)
                {
                    if (name == "OnTurnBegin")
                    {
                        _onTurnBegin = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(bool)), context.environment.GetType(typeof(common.battle_buff))));
                    }
                    if (name == "OnTurnEnd")
                    {
                        _onTurnEnd = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(bool)), context.environment.GetType(typeof(common.battle_buff))));
                    }
                    if (name == "AfterMove")
                    {
                        _afterMove = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(bool)), context.environment.GetType(typeof(common.battle_buff))));
                    }

                    if (name == "AfterAttack")
                    {
                        _afterAttack = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(bool)), context.environment.GetType(typeof(common.battle_buff))));
                    }

                    if (name == "OnAdd")
                    {
                        // OnAdd takes six parameters in the order (BuffComponent, BattleUnit,
                        // Buff, bool, battle_buff, bool); the wrapper below passes its arguments
                        // in that same order, so changing one side without the other breaks the
                        // lookup or the call.
                        _onAdd = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(BuffComponent)), context.environment.GetType(typeof(BattleUnit)),
                                                                                context.environment.GetType(typeof(config.Buff)), context.environment.GetType(typeof(bool)),
                                                                                context.environment.GetType(typeof(common.battle_buff)), context.environment.GetType(typeof(bool))));
                    }

                    if (name == "OnHurt")
                    {
                        _onHurt = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(common.battle_buff))));
                    }

                    if (name == "OnRemove")
                    {
                        _onRemove = inst.type.GetMethod(name, MethodParamList.constEmpty());
                    }

                    // The four query hooks are resolved with no parameters; their wrappers below
                    // unwrap the returned value.
                    if (name == "CanMove")
                    {
                        _canMove = inst.type.GetMethod(name, MethodParamList.constEmpty());
                    }

                    if (name == "CanCastSkill")
                    {
                        _canCastSkill = inst.type.GetMethod(name, MethodParamList.constEmpty());
                    }

                    if (name == "CurrBuffTurn")
                    {
                        _currBuffTurn = inst.type.GetMethod(name, MethodParamList.constEmpty());
                    }

                    if (name == "RemainBuffTurn")
                    {
                        _remainBuffTurn = inst.type.GetMethod(name, MethodParamList.constEmpty());
                    }
                    if (name == "ShowInfo")
                    {
                        // Resolved with a MyLSharpString parameter rather than a string, so the
                        // script can write the text into the holder.
                        _showInfo = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(MyLSharpString))));
                    }

                    if (name == "GetData")
                    {
                        // Takes a single string key; its result reaches the caller without any
                        // conversion.
                        _getData = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(string))));
                    }


                    if (name == "OnData")
                    {
                        _onData = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(common.battle_buff))));
                    }

                }
            }
            public void OnTurnBegin(bool myTurn, common.battle_buff data)
            {
                _onTurnBegin.Invoke(context, this.inst, myTurn, data);
            }

            public void OnTurnEnd(bool myTurn, common.battle_buff data)
            {
                _onTurnEnd.Invoke(context, this.inst, myTurn, data);
            }

            public void AfterMove(bool myTurn, common.battle_buff data)
            {
                _afterMove.Invoke(context, this.inst, myTurn, data);
            }
            public void AfterAttack(bool myTurn, common.battle_buff data)
            {
                _afterAttack.Invoke(context, this.inst, myTurn, data);
            }



            public void OnAdd(BuffComponent manager, core.BattleUnit hero, config.Buff buffConfig, bool myTurn, common.battle_buff data, bool isReconnect)
            {
                _onAdd.Invoke(context, this.inst, manager, hero, buffConfig, myTurn, data, isReconnect);
            }

            public void OnHurt(common.battle_buff data)
            {
                _onHurt.Invoke(context, this.inst, data);
            }



            public void OnRemove()
            {
                _onRemove.Invoke(context, this.inst, null);
            }

            /// <summary>
            /// The invoke result is cast with as VBox and unwrapped with ToBool; if the script
            /// returns anything that is not a VBox, the cast yields null and ToBool throws
            /// NullReferenceException.
            /// </summary>
            public bool CanMove()
            {
                bool result = (_canMove.Invoke(context, this.inst, null) as VBox).ToBool();
                return result;
            }

            public bool CanCastSkill()
            {
                bool result = (_canCastSkill.Invoke(context, this.inst, null) as VBox).ToBool();
                return result;
            }

            /// <summary>
            /// Same pattern as CanMove but unwrapped with ToInt, so the script's turn count reaches
            /// the caller as an int.
            /// </summary>
            public int CurrBuffTurn()
            {
                int result = (_currBuffTurn.Invoke(context, this.inst, null) as VBox).ToInt();
                return result;
            }

            public int RemainBuffTurn()
            {
                int result = (_remainBuffTurn.Invoke(context, this.inst, null) as VBox).ToInt();
                return result;
            }
            /// <summary>
            /// Returns nothing itself; the text arrives in outStr.str only if the script sets it.
            /// </summary>
            public void ShowInfo(MyLSharpString outStr)
            {
                _showInfo.Invoke(context, this.inst, outStr);
            }
            /// <summary>
            /// Returns the invoke result as is, with none of the VBox unwrapping the bool and int
            /// queries use; callers cast it themselves.
            /// </summary>
            public object GetData(string key)
            {
                var result = _getData.Invoke(context, this.inst,key);
                return result;
            }


            public void OnData(common.battle_buff  data)
            {
                _onData.Invoke(context, this.inst, data);
            }
        }
    }

}
