/*
 * Relays animation events to handlers registered through AnimServiceBase, and on finish clears the
 * Animator's IsAttack flag before handing off to _OnFinish.
 */
using UnityEngine;
using util;
namespace View
{
    public class HeroActionService : AnimServiceBase
    {
        private Animator animator;
        // Use this for initialization
        void Start()
        {
            animator = GetComponent<Animator>();
        }
        public void Register(functional onCast,functional onFinished=null)
        {
            RegisterOnCast(onCast);
            RegisterOnFinished(onFinished);
        }
        public void OnFinish()
        {
            // Skips the flag when Start has not yet fetched an Animator or the object has none.
            if (animator != null)
            {
                animator.SetBool("IsAttack", false);
            }
            _OnFinish(false);
        }
    }
}
