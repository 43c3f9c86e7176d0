/*
 * Keeps one aura script per aura id for the BattleHero on the same GameObject and passes battle
 * events to it. AddAura reads the Halo config from the Game singleton, creates the script through
 * lsharpObject the first time an id is seen, and re-runs OnInit and OnAdd on the held script when
 * the id repeats. Turn begin and end treat an ASISTADD change as an add; other events reach only
 * auras already held. On destroy, CleanUp calls OnRemove on every held aura and empties the table.
 */
using System.Collections.Generic;
using UnityEngine;
using LSharp.aura;
using config;
using common;

namespace core{
	public class AuraMgr : MonoBehaviour {

		BattleHero _hero;//持有者

		/// <summary>
		/// Keyed by aura_id, so a hero holds at most one script per aura id, and a second add of
		/// the same id reuses it.
		/// </summary>
		Dictionary<int,IAura> _auras = new Dictionary<int, IAura>(); //当前对象的光环状态

		Dictionary<IAura, config.Halo> scriptConfigDic=new Dictionary<IAura, config.Halo>();//配置信息

		// Use this for initialization
		void Awake () {
			_hero = this.transform.GetComponent<BattleHero>();
		}
		void Start () {

		}

		// Update is called once per frame
		void Update () {

		}

		void OnDestroy()
		{
			CleanUp();
		}


		/// <summary>
		/// 初始化
		/// </summary>
		public void Init () {
		}

		/// <summary>
		/// 添加光环
		/// </summary>
		/// <param name="data"></param>
		public void AddAura(opt_effected data,bool isMyturn,bool isReconnect = false){

			Game g = util.SingletonObject<Game>.instance;

			//得到光环的配置信息
			Halo haloConfig= g.configObject.Halo[data.delta_aura.aura_id];

			// A repeated id skips creation and only re-inits with the new data, so scriptConfigDic
			// keeps the entry made on first add.
			if(!_auras.ContainsKey(data.delta_aura.aura_id)){
				//新建光环 脚本
				IAura aura = g.lsharpObject.CreateAuraScript(data.delta_aura.aura_id);

				_auras.Add(data.delta_aura.aura_id,aura);		
				scriptConfigDic.Add (aura,haloConfig);//建立光环脚本与配置信息的对应关系
				aura.OnInit(this,_hero,data,haloConfig);
				aura.OnAdd(isMyturn,isReconnect);//调用add函数
			}else{
				//如果已经存在则重新初始化
				IAura aura = _auras[data.delta_aura.aura_id];
				aura.OnInit(this,_hero,data,haloConfig);
				aura.OnAdd(isMyturn,isReconnect);//调用add函数
			}

		}

		public void OnTurnBegin(bool myTurn,opt_effected data){
			// An ASISTADD delta goes through AddAura, even for an id already held, so it re-inits
			// that aura instead of calling its OnTurnBegin.
			if (data!=null && data.delta_aura!=null && data.delta_aura.changeType == battle_aura_unit.AuraChangeType.ASISTADD) {
				AddAura (data,myTurn,false);
			}else if(data!=null && data.delta_aura!=null && _auras.ContainsKey(data.delta_aura.aura_id)){
				IAura aura = _auras[data.delta_aura.aura_id];
				aura.OnTurnBegin (myTurn,data);
			}
		}

		public void OnTurnEnd(bool myTurn,opt_effected data)
		{
			if (data!=null && data.delta_aura!=null && data.delta_aura.changeType == battle_aura_unit.AuraChangeType.ASISTADD) {
				AddAura (data,myTurn,false);
			}else if(data!=null && data.delta_aura!=null && _auras.ContainsKey(data.delta_aura.aura_id)){
				IAura aura = _auras[data.delta_aura.aura_id];
				aura.OnTurnEnd (myTurn,data);
			}
		}

		public void AfterMove(bool myTurn,opt_effected data){

			// An aura id that is not held is ignored.
			if (_auras.ContainsKey(data.delta_aura.aura_id)) {
				IAura aura = _auras[data.delta_aura.aura_id];
				aura.AfterMove (myTurn,data);
			}
		}

		public void OnHit(bool myTurn,opt_effected data){
			Debug.Log(data.delta_aura.aura_id+"OnHit(bool myTurn, common.opt_effected data)"+_hero.data.ID+_auras.Count+_auras.ContainsKey(data.delta_aura.aura_id).ToString());
			if(_auras.ContainsKey(data.delta_aura.aura_id)){
				IAura aura = _auras[data.delta_aura.aura_id];
				aura.OnHit (myTurn,data);
			}
		}



		public bool RemoveFromMgr(battle_aura_unit data)
		{
			Debug.Log("RemoveFromMgr(common.battle_aura_unit data)"+data.aura_uid);
			// Drops only the _auras entry; OnRemove is not called here, unlike in CleanUp.
			if (_auras.ContainsKey(data.aura_id)) {
				return _auras.Remove (data.aura_id);
			}
			return false;
		}

		public void CleanUp(){

			// OnRemove runs for each aura before Clear, while the table still holds them.
			foreach(IAura aura in _auras.Values)
			{
				aura.OnRemove ();
			}
			_auras.Clear ();
		}
	}
}
