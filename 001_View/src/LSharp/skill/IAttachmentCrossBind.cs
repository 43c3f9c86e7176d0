/*
 * Adapts a script-side attachment class to the host IAttachment interface. The cross-bind wraps
 * each script instance in an IAttachmentBinder, which resolves Prepare(Attachment) and
 * Cast(List<EffectData>) once in its constructor. Each call is then forwarded with the stored
 * thread context to the same instance.
 */
using CLRSharp;
using core;
using System;
using System.Collections.Generic;

namespace LSharp.skill
{
    public class IAttachmentCrossBind : ICrossBind
    {
        ThreadContext context;
        public IAttachmentCrossBind(ThreadContext context)
        {
            this.context = context;
        }
        public Type Type
        {
            get { return typeof(IAttachment); }
        }

        public object CreateBind(CLRSharp.CLRSharp_Instance inst)
        {
            return new IAttachmentBinder(inst, context);
        }

        public class IAttachmentBinder : IAttachment
        {
            CLRSharp.CLRSharp_Instance inst;
            ThreadContext context;

            /// <summary>
            /// Each stays null if the script lacks that method name, and the matching wrapper then
            /// throws NullReferenceException.
            /// </summary>
            CLRSharp.IMethod _prepare;
            CLRSharp.IMethod _cast;


            public IAttachmentBinder(CLRSharp.CLRSharp_Instance inst, ThreadContext context)
            {
                this.inst = inst;
                this.context = context;

                string[] mtdNames = this.inst.type.GetMethodNames();
                foreach (string name in mtdNames)
                {
                    // Uses Equals rather than ==, which for two strings gives the same ordinal
                    // match the other binders use.
                    if (name.Equals("Prepare"))
                    {
                        _prepare = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(core.Attachment))));
                    }
                    if (name.Equals("Cast"))
                    {
                        _cast = inst.type.GetMethod(name, MethodParamList.Make(context.environment.GetType(typeof(List<EffectData>))));
                    }
                }
            }
            public void Prepare(core.Attachment attachment)
            {
                _prepare.Invoke(context, this.inst, attachment);
            }

            /// <summary>
            /// The whole list of unit and effect pairs goes to the script in one call.
            /// </summary>
            public void Cast(List<EffectData> effectDatas)
            {
                _cast.Invoke(context, this.inst, effectDatas);
            }
        }

    }

}
