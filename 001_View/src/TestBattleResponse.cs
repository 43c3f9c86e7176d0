/*
 * Shows an incoming challenge and sends the player's answer. Awake hides the label and the answer
 * buttons and connects the buttons. Start takes the pending invite_push stored under "inviteData"
 * and shows the challenger's name with the typewriter effect. The buttons stay hidden until
 * ShowResponseOperation is called. Both answers send an invite_accept_notify carrying the invite
 * id. Refusing also hides the text and the buttons.
 */
using UnityEngine;
using util;
using common;
using slg_message;

public class TestBattleResponse : MonoBehaviour {

	public UILabel requestInfo;
	public GameObject trueButton;
	public GameObject flaseButoon;
	private TypewriterEffect typewriterEffect; 
	
	/// <summary>
	/// Filled in Start; both button handlers read invite_id from it.
	/// </summary>
	invite_push _data;
	
	// Use this for initialization
	void Awake () {
		typewriterEffect = requestInfo.GetComponent<TypewriterEffect> ();
		// Kept off until BattleResponse sets the text, so the effect runs on the challenge
		// message.
		typewriterEffect.enabled = false;
		requestInfo.gameObject.SetActive (false);
		SetResponseOperation(false);

		UIEventListener.Get (trueButton).onClick = True;
		UIEventListener.Get (flaseButoon).onClick = False;
	}
	
	void Start()
	{
		_data = SingletonObject<Game>.instance.dataObject.PopData ("inviteData") as invite_push;
		BattleResponse ();
	}
	
	public void BattleResponse()//接受对战请求
	{
		requestInfo.text = _data.info.nick_name+" 向你挑战!!!";
		typewriterEffect.enabled = true;
		requestInfo.gameObject.SetActive (true);
	}

	private void SetResponseOperation(bool flag)
	{
		trueButton.SetActive (flag);
		flaseButoon.SetActive (flag);
	}


	public void ShowResponseOperation()
	{
		SetResponseOperation(true);
	}
	
	private void True(GameObject obj)
	{
		print ("接受挑战！map_id :" + _data.map_id);
		invite_accept_notify req = new invite_accept_notify ();
		req.invite_id = _data.invite_id;
		req.accept = true;
		
		Game game = SingletonObject<Game>.instance;
		// Accepting leaves the text and buttons visible.
		game.netObject.Notify ("Game.InviteAcceptNotify", req);
	}
	
	private void False(GameObject obj)
	{
		print ("拒绝挑战！");
		invite_accept_notify req = new invite_accept_notify ();
		req.invite_id = _data.invite_id;
		req.accept = false;
		
		Game game = SingletonObject<Game>.instance;
		game.netObject.Notify ("Game.InviteAcceptNotify", req);

		requestInfo.gameObject.SetActive (false);
		typewriterEffect.enabled = false;
		SetResponseOperation(false);
	}
}
