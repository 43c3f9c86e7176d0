/*
 * Unity component that loads a script assembly from TextAssets and creates script objects from it.
 * Initialize must run first: it builds the environment and the single ThreadContext, registers six
 * cross-binds that wrap script instances in host interfaces, then rebuilds cached skill objects.
 * The Get and Create methods turn a skill, attachment, aura, buff or ad-buff name or ID into a
 * full class name and pass it to CreateScriptObject. That method constructs the script type and
 * returns what its create method yields, which callers cast with as.
 */
using CLRSharp;
using Mono.Cecil.Cil;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// unity 逻辑脚本管理
/// </summary>
public  class LSharpManager : MonoBehaviour
{
    private CLRSharp_Environment env;
    private ThreadContext context;


    #region ##skill env
    
    /// <summary>
    /// Skill objects keyed by class name, rebuilt by recreate_skillobjs on each Initialize.
    /// </summary>
    private Dictionary<string, LSharp.skill.ISkill> skillScriptObjs =
        new Dictionary<string, LSharp.skill.ISkill>();

    private List<string> scriptStrings = new List<string>();

    #endregion

        
    /// <summary>
    /// Null until Initialize has run, as is Enviroment below.
    /// </summary>
    public ThreadContext Context
    {
        get { return context; }
    }

    public CLRSharp_Environment Enviroment
    {
        get { return env; }
    }


    public LSharpManager()
    {

    }

    /// <summary>
    /// Only logs a rotation value; no script state is set up here.
    /// </summary>
    private void Awake()
    {
        Quaternion rotation =  Quaternion.FromToRotation(Vector3.left,Vector3.right);
        Debug.Log(" LSharp type include ----------------------------------------- "+ rotation);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void  Initialize(TextAsset dll,TextAsset mdb)
    {
        env = new CLRSharp_Environment(new LSharpLogger());

        MemoryStream dllstream = new MemoryStream(dll.bytes);
        MemoryStream mdbstream = new MemoryStream(mdb.bytes);
        // The module is read from the DLL bytes held in memory.
        env.LoadModule(dllstream, null, null);

        //初始化脚本线程
        context = new ThreadContext(env);
    

        // Runs after the context is created because each cross-bind stores context in its
        // constructor; called earlier, every binder would hold null.
        registerCrossBinds();

        recreate_skillobjs();
    }

    private void recreate_skillobjs()
    {
        // Keys are copied into a list first because the dictionary is cleared before being
        // refilled; on the first Initialize it is empty and nothing is created.
        var ks = skillScriptObjs.Keys;
        List<string> k = new List<string>(ks);
        skillScriptObjs.Clear();
        foreach (var name in k)
        {
            var obj = CreateScriptObject(name) as LSharp.skill.ISkill;
            skillScriptObjs.Add(name, obj);
        }
    }

    /// <summary>
    /// 获取技能脚本
    /// </summary>
    /// <param name="skillClassName"></param>
    /// <returns></returns>
    public LSharp.skill.ISkill GetSkillObj(string skillClassName)
    {
        // For example "Fireball" becomes "SkillComponent.Fireball"; a new object is created on
        // each call and nothing is cached.
        string className = "SkillComponent." + skillClassName;
        LSharp.skill.ISkill skillObj = null;
        {
            skillObj = CreateScriptObject(className) as LSharp.skill.ISkill;
        }
        return skillObj;
    }

    /// <summary>
    /// 获取技能攻击特效脚本
    /// </summary>
    /// <param name="attachmentName"></param>
    /// <returns></returns>
    public LSharp.skill.IAttachment GetAttachmentObj(string attachmentName)
    {
        string className = "SkillComponent.attachment." + attachmentName;
        LSharp.skill.IAttachment attachmentObj = null;
        {
            attachmentObj = CreateScriptObject(className) as LSharp.skill.IAttachment;
        }
        return attachmentObj;
    }

    public LSharp.skill.IConfig GetGridConfigObj()
    {
        string className = "SkillComponent.gridConfig.CheckGridConfig";
        LSharp.skill.IConfig attachmentObj = null;
        {
            attachmentObj = CreateScriptObject(className) as LSharp.skill.IConfig;
        }
        return attachmentObj;
    }
    /// <summary>
    /// 创建光环脚本对象
    /// </summary>
    /// <param name="aruaID"></param>
    /// <returns></returns>
    public LSharp.aura.IAura CreateAuraScript(int aruaID)
    {

        // For example aruaID 12 gives "SkillComponent.aura.Aura_12"; if the result does not
        // implement IAura, ret is null, the error is logged and null is still returned.
        string className = "SkillComponent.aura." + "Aura_" + aruaID.ToString();
        LSharp.aura.IAura ret = null;

        ret = CreateScriptObject(className) as LSharp.aura.IAura;

        if (ret == null)
        {
            Debug.LogError(className + " script not found ");
        }

        return ret;
    }


      
    /// <summary>
    /// 创建buff脚本对象
    /// </summary>
    /// <param name="buffID"></param>
    /// <returns></returns>
    public LSharp.buff.IBuff CreateBuff(int buffID)
    {
        LSharp.buff.IBuff ret = null;
        string className = "SkillComponent.buff." + "Buff_" + buffID.ToString();
        ret = CreateScriptObject(className) as LSharp.buff.IBuff;

        if (ret == null)
        {
            Debug.LogError(className + " script not found ");
        }


        return ret;

    }


    /// <summary>
    /// 创建AdBuff脚本对象
    /// </summary>
    /// <param name="buffID"></param>
    /// <returns></returns>
    public LSharp.buff.IAdBuff CreateAdBuff(int buffID)
    {
        LSharp.buff.IAdBuff ret = null;
        // For example buffID 5 gives "SkillComponent.Scripts.adbuff.AdBuff_5", which
        // CreateScriptObject shortens to "SkillComponent.adbuff.AdBuff_5" before the prefix swap.
        string className = "SkillComponent.Scripts.adbuff." + "AdBuff_" + buffID.ToString();
        ret = CreateScriptObject(className) as LSharp.buff.IAdBuff;

        if (ret == null)
        {
            Debug.LogError(className + " script not found ");
        }


        return ret;

    }

    /// <summary>
    /// Every cross-bind gets the same context, and each one reports the host interface whose script
    /// instances it wraps through CreateBind.
    /// </summary>
    void registerCrossBinds()
    {
        env.RegCrossBind(new LSharp.skill.ISkillCrossBind(context));
        env.RegCrossBind(new LSharp.buff.IBuffCrossBind(context));
        env.RegCrossBind(new LSharp.skill.IAttachmentCrossBind(context));
        env.RegCrossBind(new LSharp.skill.IConfigCrossBind(context));
        env.RegCrossBind(new LSharp.aura.IAuraCrossBind(context));
        env.RegCrossBind(new LSharp.buff.IAdBuffCrossBind(context));
    }
    public object CreateScriptObject(string fullname)
    {
        Debug.Log("create script obj "+fullname);

        object obj = null;

        // The scripts are compiled into the program under "outScript." (the iOS prefix), so the
        // script-dll names built above ("SkillComponent.", "SkillComponent.Scripts.") map onto it.
        fullname = fullname.Replace("SkillComponent.Scripts.", "SkillComponent.").Replace(common.CommonDefines.Effect.EFFECT_ANDROID_OUTSCRIPT_PRE_NAME, common.CommonDefines.Effect.EFFECT_IOS_OUTSCRIPT_PRE_NAME);
        var type = env.GetType(fullname);

        // Runs the parameterless constructor with a null target to build the instance, then calls
        // create on that instance; create's result is returned, not the instance.
        IMethod ctor = type.GetMethod(".ctor", MethodParamList.constEmpty());

        object objInstance = ctor.Invoke(context, null, null);

        IMethod createMethod = type.GetMethod("create",MethodParamList.constEmpty());
        obj = createMethod.Invoke(context, objInstance, null);

        Debug.Log("create script obj "+obj );
        return obj;
    }

    /// <summary>
    /// Same construct-then-create pattern, but through host reflection on a compiled type named by
    /// typstring instead of the script environment.
    /// </summary>
    public object CreateIosScript(string typstring)
    {
        Type type = Type.GetType(typstring) ;
        object o = Activator.CreateInstance(type);
        object[] param = new object[] { };
        return type.InvokeMember("create", System.Reflection.BindingFlags.InvokeMethod
            , null, o, param);
    }
}
