/*
 * Lists online players and sends match, cancel and challenge requests for them. Start connects the
 * match and cancel buttons and asks for the online list. Its response adds one prefab row per
 * player to the table, then lays the rows out again and scrolls back to the top. Refresh destroys
 * the current rows before asking again. Request reads the clicked row's player and sends an
 * invite; on success the waiting prompt shows that player's name.
 */
using UnityEngine;
using util;
using net;
using common;
using slg_message;

public class TestBattleRequest : MonoBehaviour
{
	private const int initColumns = 1;
	/// <summary>
	/// Set in Awake, so it holds whichever component woke last.
	/// </summary>
	public static TestBattleRequest instance;
	public UIPanel uiPanel;
	public UITable uiTable;
	public GameObject infoPrefab;
	public GameObject prompt;
	public UILabel promptLabel; //对战请求的等待信息
	public UIButton match;
	public GameObject matchPanel;
	public UIButton matchCancelButton;

	// Use this for initialization
	void Awake()
	{	
		instance = this;
		matchPanel.SetActive (false);
		SetPrompt(false);
	}

	void Start()
	{
		UIEventListener.Get(match.gameObject).onClick=Match;
		UIEventListener.Get(matchCancelButton.gameObject).onClick=MatchCancel;

		_ReqOnlinList();
	}
	
	private void _ReqOnlinList()//请求在线好友
	{
		online_list_request req = new online_list_request ();
		req.map_id = 0;
		
		Game game = SingletonObject<Game>.instance;
		game.netObject.Request<online_list_response> ("Game.OnlineList", req, _OnlineListRes);
	}
	
	private void _OnlineListRes(object obj)
	{
		online_list_response res = obj as online_list_response;
		
		// On a failed error code no rows are added and the table is left as it was.
		if (NetService.CheckSuccess(res.err_code)) 
		{
			foreach(player_info item in res.info)
			{
				AddInfo(item);
			}
			
			// Layout runs once, after all rows are added, not once per row.
			ResetTable();
		}
	}

	public void Refresh()//刷新在线好友
	{
		foreach (Transform item in uiTable.GetChildList()) 
		{
			// Old rows are removed first so the new list does not stack on top of them.
			DestroyObject(item.gameObject);//销毁前一个子节点
		}

		_ReqOnlinList();
	}

	public void Match(GameObject obj)//请求匹配
	{
		match_request req = new match_request();
		req.map_id = 0;
		Game game = SingletonObject<Game>.instance;
		// The state changes before the notify is sent; no reply is awaited, and only the match
		// panel shows that matching is in progress.
		game.stateObject.changeToMatching ();
		game.netObject.Notify ("Game.MatchingNotify", req);

		matchPanel.SetActive (true);
	}

	public void MatchCancel(GameObject obj)
	{
		match_request req = new match_request();
		req.map_id = 0;
		SingletonObject<Game>.instance.netObject.Notify ("Game.MatchCancelNotify", req);
		matchPanel.SetActive (false);
	}

	private void AddInfo(player_info data)
	{
		GameObject go = Instantiate(infoPrefab,Vector3.zero, Quaternion.identity) as GameObject;
		TestFriendInfo infoItem = go.GetComponent<TestFriendInfo>();
		infoItem.SetInfo(data.uid, data.nick_name);
		// After reparenting, position and scale are reset so each row starts at the table's origin
		// at unit size; ResetTable later places it.
		go.transform.parent = uiTable.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.SetActive(true);
	}

	public void Request(GameObject obj)//请求挑战
	{
		// The clicked object must sit exactly two levels below the row that holds TestFriendInfo,
		// or this lookup finds the wrong object.
		TestFriendInfo info = obj.transform.parent.parent.GetComponent<TestFriendInfo> ();
		invite_request req = new invite_request();
		req.map_id = 1;
		req.player_uid = info.UserID;

		Game game = SingletonObject<Game>.instance;
		// The lambda captures info so the response handler can show the target's name.
		game.netObject.Request<invite_response> ("Game.Invite", req, (res) => {
			_InviteResponse(res,info);});
	}
	
	private void _InviteResponse(object obj,TestFriendInfo info)
	{
		invite_response res = obj as invite_response;
		
		if (NetService.CheckSuccess(res.err_code)) 
		{
			print("请求挑战\tUserID:\t"+info.UserID);
			promptLabel.text = "请求挑战："+info.Username;
			SetPrompt(true);
		}
	}
	
	private void ResetTable()
	{
		// One column makes the rows stack vertically.
		uiTable.columns = initColumns;
		uiTable.repositionNow = true;
		uiTable.Reposition ();
		InitClipOffset();
	}
	
	private void InitClipOffset()
	{
		Vector2 clipOffset = uiPanel.clipOffset;
		// Only the vertical offset is reset, which scrolls the list back to the top; x is kept.
		clipOffset.y = 0;
		uiPanel.clipOffset = clipOffset;
	}

	private void SetPrompt(bool flag)
	{
		prompt.SetActive (flag);
		promptLabel.gameObject.SetActive (flag);
	}
}
