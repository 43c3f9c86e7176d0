/*
 * Waits 0.1 seconds after the scene starts, then opens the UI by creating the HomePage prefab.
 */
using UnityEngine;
using System.Collections;

namespace View
{
    public class GameManager : MonoBehaviour
    {
        IEnumerator Start()
		{
			yield return new WaitForSeconds(0.1f);
			StartGame();
		}


		private void StartGame()
        {
			InitUI();
        }

        private void InitUI()
        {
            ViewUtils.CreateUIPrefab("HomePage");
        }

        
    }
}
