/*
 * Runs a scene transition once the component starts. An Out phase calls the subclass's Process
 * every frame until it returns false. The loading scene is then loaded, an In phase runs the same
 * way, and the object destroys itself. state is set before each Prepare call, so subclasses can
 * branch on it.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using System.Xml.Serialization;

using UnityEngine;
using System.Collections;

public abstract class SMTransition : MonoBehaviour {

	public bool loadAsync;

	protected abstract bool Process(float elapsedTime);

	protected SMTransitionState state = SMTransitionState.Out;

	private void Start() {
		StartCoroutine(DoTransition());
	}

	protected virtual IEnumerator DoTransition() {

		state = SMTransitionState.Out;
		Prepare();
		float time = 0f;
		while(Process(time)) {
			time += Time.deltaTime;
			yield return null;
		}

		yield return null;

		state = SMTransitionState.Hold;
		// Keeps this object alive through the scene load so the In phase can still play.
		DontDestroyOnLoad(gameObject);

		yield return null;

		// load new level
		IEnumerator loadLevel = DoLoadLevel();
		while(loadLevel.MoveNext()) yield return loadLevel.Current;
		
		yield return null;

		state = SMTransitionState.In;
		Prepare();
		time = 0f;
		while(Process(time)) {
			time += Time.deltaTime;
			yield return null;
		}

		yield return null;

		Destroy(gameObject);
	}

	protected virtual IEnumerator DoLoadLevel() {
		yield return LoadLevel();
	}

	protected virtual YieldInstruction LoadLevel() {

		if(loadAsync) {
			return Application.LoadLevelAsync(common.CommonDefines.Loading.LOAD_SCENE_NAME);
		}
		Application.LoadLevel(common.CommonDefines.Loading.LOAD_SCENE_NAME);

		return null;
	}
	
	protected virtual void Prepare() {
	}
}
