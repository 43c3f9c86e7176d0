/*
 * Plays the assigned hero's skill animation one second after start, then again five seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using core;

public class TestAnimation : MonoBehaviour
{
    /// <summary>
    /// If left unassigned, the first PlaySkillAnimation call throws.
    /// </summary>
    public BattleHero hero;

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so these waits pause only this sequence, not
    /// frame updates.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForSeconds(1);
        hero.PlaySkillAnimation();

        yield return new WaitForSeconds(5);
        hero.PlaySkillAnimation();

    }

    // Update is called once per frame
    void Update()
    {

    }
}
