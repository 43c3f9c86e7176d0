/*
 * Extends the grid map with unit handling. Awake sets the audio volume from the saved "SoundAudio"
 * value, hides the revive area and stronghold, then runs the base field check. Placed units are
 * parented under the "units" child.
 */
using UnityEngine;
using LSharp.skill;
using util;
using System;
using common;

namespace core
{
    public class Map : MapUICtrl
    {
        public GameObject reviveArea;
        public GameObject stronghold;
        Transform _units;
        AudioSource audioSource;

        protected new void Awake()
        {
            audioSource = gameObject.GetComponent<AudioSource>();
            audioSource.volume = PlayerPrefs.GetFloat("SoundAudio", 1f);
            reviveArea.SetActive(false);
            stronghold.SetActive(false);
            _units = transform.FindChild("units");
            base.Awake();
        }

        public bool AddUnit(Index left_bottom, MapUnit unit)
        {
            // When the unit cannot be placed, its GameObject is destroyed and false is returned,
            // so the caller must not keep using it.
            if (!unit.AddToMap(left_bottom, this))
            {
                Destroy(unit.gameObject);
                return false;
            }

            unit.transform.SetParent(_units, true);
            return true;
        }

        public void RemoveUnit(MapUnit unit)
        {
            unit.TakeOut();
        }
    }
}
