/*
 * Loads the target scene asynchronously while the bar climbs one percent per frame, and holds
 * scene activation until the bar reads 100.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using common;
namespace View
{
	public class LoadingComponent : MonoBehaviour
	{
		public UISlider loadingBar;
		
		
		IEnumerator Start()
		{
			// Waits one frame before starting the load.
			yield return 1;
			StartCoroutine (OnAsyncLoadScene());
		}
		
		IEnumerator OnAsyncLoadScene()
		{
			int displayProgress = 0;
			int toProgress = 0;
			AsyncOperation op = SceneManager.LoadSceneAsync(CommonDefines.Loading.LOAD_SCENE_NAME);
			// While activation is held, Unity stops progress at 0.9, so the loop exits there and
			// the last stretch of the bar is filled by hand.
			op.allowSceneActivation = false;
			while(op.progress < 0.9f)
			{
				toProgress = (int)(op.progress * 100);
				// The bar climbs at most one percent per frame and never jumps. For example,
				// progress 0.45 makes it climb to 45 over 45 frames.
				while(displayProgress < toProgress)
				{
					displayProgress++;
					SetLoadingPercentage(displayProgress);
					yield return new WaitForEndOfFrame();
				}
				yield return null;
			}
			
			toProgress = 100;
			while(displayProgress < toProgress)
			{
				displayProgress++;
				SetLoadingPercentage(displayProgress);
				yield return new WaitForEndOfFrame();
			}
			
			op.allowSceneActivation = true;
		}
		
		void SetLoadingPercentage(int displayProgress)
		{
			loadingBar.value = displayProgress / 100f;
		}
		
		void OnDestroy()
		{
			StopAllCoroutines();
		}
	}
}
