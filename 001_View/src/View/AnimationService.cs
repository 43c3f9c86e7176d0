/*
 * Forwards Animator animation events on this object. Hit and finish go to one callback pair set by
 * register, which replaces any earlier pair; cast goes to a multicast event. On finish it clears
 * the IsAttack flag, or, when the object has no Animator, returns the parent to the effect pool.
 */
using UnityEngine;
using util;

namespace View
{
    public class AnimationService : MonoBehaviour
    {
        #region Event
        public event functional OnCastAction { add { castActionHandler += value; } remove { castActionHandler -= value; } }
        private functional castActionHandler = () => { }; 
        #endregion

        #region Monobehaviour
        /// <summary>
        /// Assigned in Start; it stays null when no Animator is attached, and that switches
        /// OnFinish to despawning instead.
        /// </summary>
        private Animator animtor;
        private functional _on_hit;
        private functional _on_finished;
        
        void Start()
        {
            animtor = GetComponent<Animator>() as Animator;
        }

        /// <summary>
        /// Overwrites the previous pair; null arguments are allowed because both invocations check
        /// for null.
        /// </summary>
        public void register(functional on_hit, functional on_finished)
        {
            _on_hit = on_hit;
            _on_finished = on_finished;
        }

        public void unregister()
        {
            _on_hit = null;
            _on_finished = null;
        } 
        #endregion


        private void OnHit()
        {
            if (_on_hit != null)
            {
                _on_hit();
            }

        }

        private void OnFinish()
        {
            if (_on_finished != null)
            {
                _on_finished();
            }

            // With an Animator, IsAttack is cleared so the state machine leaves the attack state.
            // Without one, the object is treated as a pooled effect and its parent is despawned.
            if (animtor != null)
            {
                animtor.SetBool("IsAttack", false);
            }
            else
            {
                Game.instance.battleService.RemoveEffect(transform.parent);
            }
        }

        private void OnCast()
        {
            castActionHandler();
        }

        /// <summary>
        /// Runs the same finish callback as OnFinish but leaves the animator flag and the pool
        /// untouched.
        /// </summary>
        private void OnFinishDoNotRemove()
        {
            if (_on_finished != null)
            {
                _on_finished();
            }
        }

        void OnDestory()
        {
            castActionHandler = () => { };
        }
    }
}
