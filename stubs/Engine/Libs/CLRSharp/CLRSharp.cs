// Stand-in for the CLRSharp script interpreter (and Mono.Cecil.Cil.ISymbolReaderProvider, the one Mono.Cecil type its
// API names). Nothing is interpreted: the script classes are compiled into the running program, so a type is found by
// its full name over the loaded assemblies and its constructor and methods are called by reflection. Script objects
// are therefore real objects that implement the host interfaces themselves; no cross-bind wrapper is needed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Mono.Cecil.Cil
{
    public interface ISymbolReaderProvider
    {
    }
}

namespace CLRSharp
{
    public interface ICLRSharp_Logger
    {
        void Log(string str);
        void Log_Warning(string str);
        void Log_Error(string str);
    }

    public class CLRSharp_Environment
    {
        private readonly ICLRSharp_Logger logger;

        public CLRSharp_Environment(ICLRSharp_Logger logger)
        {
            this.logger = logger;
        }

        /// <summary>The module's classes are already part of the program; the streams are not read.</summary>
        public void LoadModule(Stream dllStream, Stream pdbStream, Mono.Cecil.Cil.ISymbolReaderProvider debugInfoLoader)
        {
        }

        /// <summary>The class of that full name (nested classes as Outer+Inner) in the loaded assemblies, or null.</summary>
        public ICLRType GetType(string fullname)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullname);
                if (type != null)
                    return new CLRType(type);
            }
            logger.Log_Error("type not found: " + fullname);
            return null;
        }

        public ICLRType GetType(Type type)
        {
            return new CLRType(type);
        }

        /// <summary>A binder wraps an interpreted object; reflection-made objects need none, so it is not kept.</summary>
        public void RegCrossBind(ICrossBind bind)
        {
        }
    }

    public class ThreadContext
    {
        public ThreadContext(CLRSharp_Environment env)
        {
            environment = env;
        }

        public CLRSharp_Environment environment { get; private set; }
    }

    public interface ICLRType
    {
        /// <summary>The method of that name and parameter types; ".ctor" is the constructor. Null if there is none.</summary>
        IMethod GetMethod(string funcname, MethodParamList types);
        string[] GetMethodNames();
    }

    public interface IMethod
    {
        object Invoke(ThreadContext context, object _this, params object[] _params);
    }

    public class MethodParamList : List<ICLRType>
    {
        public static MethodParamList constEmpty()
        {
            return new MethodParamList();
        }

        public static MethodParamList Make(params ICLRType[] types)
        {
            MethodParamList list = new MethodParamList();
            list.AddRange(types);
            return list;
        }
    }

    /// <summary>An interpreted object; never made here, since script objects are the program's own objects.</summary>
    public class CLRSharp_Instance
    {
        public ICLRType type { get; }
    }

    /// <summary>A boxed value-type result of an interpreted method; never made here.</summary>
    public class VBox
    {
        private readonly object value;

        public int ToInt()
        {
            return Convert.ToInt32(value);
        }

        public bool ToBool()
        {
            return Convert.ToBoolean(value);
        }
    }

    public interface ICrossBind
    {
        Type Type { get; }
        object CreateBind(CLRSharp_Instance inst);
    }

    internal class CLRType : ICLRType
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        internal readonly Type type;

        internal CLRType(Type type)
        {
            this.type = type;
        }

        public IMethod GetMethod(string funcname, MethodParamList types)
        {
            Type[] parameters = types.Select(t => ((CLRType)t).type).ToArray();
            MethodBase method = funcname == ".ctor"
                ? (MethodBase)type.GetConstructor(All, null, parameters, null)
                : type.GetMethod(funcname, All, null, parameters, null);
            return method == null ? null : new CLRMethod(method);
        }

        public string[] GetMethodNames()
        {
            return type.GetMethods(All).Select(m => m.Name).Distinct().ToArray();
        }
    }

    internal class CLRMethod : IMethod
    {
        private readonly MethodBase method;

        internal CLRMethod(MethodBase method)
        {
            this.method = method;
        }

        public object Invoke(ThreadContext context, object _this, params object[] _params)
        {
            ConstructorInfo ctor = method as ConstructorInfo;
            return ctor != null ? ctor.Invoke(_params) : method.Invoke(_this, _params);
        }
    }
}
