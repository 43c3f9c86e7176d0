/*
 * Drives a custom twitch shader on a UITexture: Awake assigns the material, and every render
 * callback refreshes its textures, the twitch flag and the current time.
 */
using UnityEngine;

namespace core
{
public class UICustomImageEffect : MonoBehaviour {

	public Material mCurMaterial;

	public Texture mainText;
	
	public Texture twize;
	
	void Awake()
	{
	   UITexture thetex = gameObject.GetComponent<UITexture>();
	   thetex.onRender += UpdateMaterial;
	   thetex.material = mCurMaterial;
	   thetex.material.SetFloat("_NeedTwitch", 1.0f);
	}
	
	void UpdateMaterial( Material mat ) 
	{
	   mat.SetFloat("_NeedTwitch", 1.0f);
	   mat.SetTexture("_MainTex", mainText);
	   mat.SetTexture("_Twitch", twize);
	   mat.SetFloat("_CurTime", Time.time);
	}
	
}
}
