using System.Collections;
using UnityEngine;

namespace View
{
    /// <summary>
    /// A card with two faces, its children. Clicking the face shown flips the card over (its width
    /// shrinks to nothing and grows back) to the other face.
    /// </summary>
    public class TweenFlipComponent : MonoBehaviour
    {
        public float duration = 0.3f;

        /// <summary>
        /// Back to the first child's face, unflipped.
        /// </summary>
        public void Init()
        {
            StopAllCoroutines();
            transform.localScale = Vector3.one;
            int i = 0;
            foreach (Transform child in transform)
            {
                NGUITools.SetActive(child.gameObject, i++ == 0);
            }
        }

        public void ClickUIButton(GameObject face)
        {
            StopAllCoroutines();
            StartCoroutine(_Flip(face));
        }

        IEnumerator _Flip(GameObject face)
        {
            for (float t = 0; t < duration; t += Time.deltaTime)
            {
                if (t >= duration / 2)
                {
                    _Show(face);
                }
                transform.localScale = new Vector3(Mathf.Abs(1 - 2 * t / duration), 1, 1);
                yield return null;
            }
            _Show(face);
            transform.localScale = Vector3.one;
        }

        /// <summary>
        /// Shows the face other than the one given.
        /// </summary>
        void _Show(GameObject hidden)
        {
            foreach (Transform child in transform)
            {
                NGUITools.SetActive(child.gameObject, child.gameObject != hidden);
            }
        }
    }
}
