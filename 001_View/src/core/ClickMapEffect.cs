/*
 * Plays a short click effect and sound where the player clicks on the map, with at most
 * maxEffectInScreen shown at once. Start finds the parent Map and preloads the effect. Each click
 * on a grid starts _Show, which creates the effect, removes it after 0.5 s and frees its slot.
 */
using System.Collections ;
using UnityEngine ;
using UnityEngine.EventSystems ;
using util ;
using View ;

namespace core
{   
	public class ClickMapEffect : MonoBehaviour, IPointerClickHandler
	{
		public int maxEffectInScreen = 5 ;
		public string effectName = "dianji" ;
		public AudioClip click ;

		private int _currentCount ;
		private Map _map ;

		private IEnumerator Start ()
		{
			_map = GetComponentInParent  < Map> () ;
			yield return SingletonObject<Game>.instance.battleService.InitEffect (effectName) ;
		}

		private void Update ()
		{
	
		}

		public void OnPointerClick (PointerEventData eventData)
		{
			Vector3 pos      = eventData.position ;
			// Depth equals the camera's distance to this object, so ScreenToWorldPoint lands on
			// its plane; z is then set to -0.2.
			pos.z = Mathf.Abs (Camera.main.transform.position.z - this.transform.position.z) ;
			Vector3 worldPos = Camera.main.ScreenToWorldPoint (pos) ;
			worldPos.z = -0.2f ;
			Grid grid = _map.GetGrid (worldPos) ;
			if (grid != null)
			{
				StartCoroutine (_Show (worldPos)) ;
			}
		}

		private IEnumerator _Show (Vector3 pos)
		{
			if (_currentCount >= maxEffectInScreen)
			{yield break ;}
			_currentCount ++ ;

			SingletonObject<Game>.instance.audioObject.Play (click) ;
			ObjectPoolOperation e = SingletonObject<Game>.instance.battleService.CreateEffectAsync (effectName) ;
			yield return e ;
			e.gameObject.transform.position = pos ;
			yield return new WaitForSeconds (0.5f) ;
			SingletonObject<Game>.instance.battleService.RemoveEffect (e.gameObject.transform) ;
			_currentCount -- ;
		}

		private void OnDestory ()
		{
			this.StopAllCoroutines () ;
		}
	}
}
