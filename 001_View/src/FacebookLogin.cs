/*
 * Runs Facebook login through the Facebook Unity SDK and reports the outcome to onlogin
 * subscribers as a pair: the access token JSON with a null error, or null with an error message.
 * Init must be called first. When the SDK finishes initialising, it either asks for read
 * permissions or refreshes the token of an existing session, and both paths end in HandleResult.
 * Each method returns early while the Game singleton's enableFaceBook flag is off.
 */
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using View;
using common;
using util;

public class FacebookLogin : MonoBehaviour
{
	/// <summary>
	/// Starts as an empty lambda so it can be invoked even when no subscriber has been added
	/// through onlogin.
	/// </summary>
	private functional<string, string> m_loginHanlder = (a, b) => { };

	public event functional<string, string> onlogin
	{
		add{ m_loginHanlder += value; }
		remove{ m_loginHanlder -= value; }
	}
	
	private void Start()
	{
	}
	
	private void Update()
	{
	}
	
	public void Init()
	{
		if(! SingletonObject<Game>.instance.enableFaceBook)
			return;

		FB.Init(OnInitComplete, OnHideUnity);
	}
	
	public void Logout()
	{
		if(! SingletonObject<Game>.instance.enableFaceBook)
			return;

		if(FB.IsLoggedIn)
		{
			FB.LogOut();
		}
	}
	
	private void OnInitComplete()
	{
		if(! SingletonObject<Game>.instance.enableFaceBook)
			return;
			
		if(!FB.IsLoggedIn)
		{
			List<string> permissions = new List<string>();
			permissions.Add("public_profile");
			permissions.Add("email");
			permissions.Add("user_friends");
			
			// The login callback lands in HandleResult, the same handler used by the token refresh
			// path.
			FB.LogInWithReadPermissions(permissions, HandleResult);
		}
		else 
		{
			RefreshAccessToken();
		}
	}
	
	private void RefreshAccessToken()
	{
		if(! SingletonObject<Game>.instance.enableFaceBook)
			return;

		FB.Mobile.RefreshCurrentAccessToken(HandleResult);
	}
	
	private static functional<string, string> s_handler;
	
	private void OnHideUnity(bool isGameShown) { }
	
	protected void HandleResult(IResult result)
	{
		if(! SingletonObject<Game>.instance.enableFaceBook)
			return;

		if(result == null)
		{
			m_loginHanlder(null, "login face book failed.");
			
			return;
		}
		
		// Some platforms return the empty string instead of null.
		if (!string.IsNullOrEmpty(result.Error))
		{
			m_loginHanlder(null, result.Error);
		}
		else if (result.Cancelled)
		{
			m_loginHanlder(null, "Cancelled "+ result.Error);
		}
		else if (!string.IsNullOrEmpty(result.RawResult))
		{
			// On success the token comes from the SDK's current access token, not from the result
			// object.
			m_loginHanlder(AccessToken.CurrentAccessToken.ToJson(), null);
		}
		else
		{
			m_loginHanlder(null, "Empty Response ");
		}
	}
}
