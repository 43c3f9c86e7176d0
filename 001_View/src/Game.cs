using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using AssetBundles;
using chat;
using common;
using config;
using core;
using core.service;
using net;
using View;

/// <summary>
/// The app root on the start scene's Game object. The services are its sibling components; it
/// survives scene loads, loads the resources, config, skill scripts and localization, then lets
/// the start page show "tap to start".
/// </summary>
public class Game : util.SingletonObject<Game>
{
    public bool enableFaceBook;
    public Game_Mode GameMode;
    /// <summary>
    /// Which board item may share a cell with which; filled by the grid config script.
    /// </summary>
    public Dictionary<string, Dictionary<string, bool>> mutexMap = new Dictionary<string, Dictionary<string, bool>>();

    public DataServiceObject dataObject;
    public ConfigData configObject;
    public MainServiceBase mainPageService;
    public NetService netObject;
    public BattleServiceBase battleService;
    public PromptManager promptManager;
    public AudioManager audioObject;
    public ResourceManager resourceMgr;
    public StateManager stateObject;
    public UIPoolManager uiPoolMgr;
    public ChatPoolManager chatPoolMgr;
    public EffectPoolManager effectPoolMgr;
    public LSharpManager lsharpObject;
    public ChatMessage chatMessage;
    public FacebookLogin facebookLogin;
    public IAPManager iapManager;

    protected override void Awake()
    {
        base.Awake();
        DontDestroyOnLoad(gameObject);
        dataObject = GetComponent<DataServiceObject>();
        mainPageService = GetComponent<MainServiceBase>();
        netObject = GetComponent<NetService>();
        battleService = GetComponent<BattleServiceBase>();
        promptManager = GetComponent<PromptManager>();
        audioObject = GetComponent<AudioManager>();
        resourceMgr = GetComponent<ResourceManager>();
        stateObject = GetComponent<StateManager>();
        uiPoolMgr = GetComponent<UIPoolManager>();
        chatPoolMgr = GetComponent<ChatPoolManager>();
        effectPoolMgr = GetComponent<EffectPoolManager>();
        lsharpObject = GetComponent<LSharpManager>();
        chatMessage = GetComponent<ChatMessage>();
        facebookLogin = GetComponent<FacebookLogin>();
        iapManager = GetComponent<IAPManager>();
        PushHandle.RegisterAll();
    }

    /// <summary>
    /// The resource update; runs after the start page's Start, so the page is ready to be told.
    /// </summary>
    IEnumerator Start()
    {
        yield return resourceMgr.Initialize();
        yield return resourceMgr.UpdateBundle();

        MyAsyncOperation configOpt = resourceMgr.LoadConfig();
        yield return configOpt;
        configObject = ConfigData.Create(configOpt.GetAsset<TextAsset>().text);

        MyAsyncOperation dll = resourceMgr.LoadScriptDll();
        yield return dll;
        MyAsyncOperation mdb = resourceMgr.LoadScriptMDB();
        yield return mdb;
        lsharpObject.Initialize(dll.GetAsset<TextAsset>(), mdb.GetAsset<TextAsset>());
        lsharpObject.GetGridConfigObj().FillGridMutexMap(mutexMap);

        MyAsyncOperation localization = resourceMgr.LoadLocalization();
        yield return localization;
        Localization.LoadCSV(localization.GetAsset<TextAsset>());

        GameStartPage.instance.UpdateBundleComplete();
    }

    /// <summary>
    /// Back to the start scene with a fresh Game (its services and connection go with this one),
    /// so the player logs in again.
    /// </summary>
    public void ForcedLogin()
    {
        Destroy(gameObject);
        SceneManager.LoadScene(CommonDefines.Scene.START_SCENE);
    }
}
