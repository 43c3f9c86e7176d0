/*
 * Each frame turns the band's z rotation into a fill amount. The fill is the length of a ray at
 * that angle to the border's edge, divided by the 45° ray length.
 */
using UnityEngine;
namespace View
{
	public class CDCtrl : MonoBehaviour {
		public UISprite band;
		public UISprite border;
		private float _maxLength;

		// Use this for initialization
		void Start () {
			// This is the reference length for a full fill. For a border 100 high it is about
			// 141.4.
			_maxLength = border.localSize.y / Mathf.Cos (0.7853982f); //45 * 0.01745329 = 0.7853982
		}
		
		// Update is called once per frame
		void Update () {
			float z;
			z = (band.transform.localRotation.eulerAngles.z + 360.0f) %360.0f;
			// Flips the direction so z grows as the band turns clockwise; a rotation of 30° gives
			// z = 330.
			z = 360.0f - z;

			float angle = 0.0f, length = 0.0f;
			// Each 45° sector picks the side the ray meets and measures the angle from that side's
			// normal, which keeps the angle within 0..45°.
			if( 0.0f <= z && z <= 45.0f )
			{
				angle = z * Mathf.Deg2Rad;
				length = border.localSize.y;
			}
			else if( 45.0f < z && z <= 90.0f )
			{
				angle = (90.0f - z) * Mathf.Deg2Rad;
				length = border.localSize.x;
			}
			else if( 90.0f < z && z <= 135.0f )
			{
				angle = (z - 90.0f) * Mathf.Deg2Rad;
				length = border.localSize.x;
			}
			else if( 135.0f < z && z <= 180.0f )
			{
				angle = (180.0f - z) * Mathf.Deg2Rad;
				length = border.localSize.y;
			}
			else if( 180.0f < z && z <= 225.0f )
			{
				angle = (z - 180.0f) * Mathf.Deg2Rad;
				length = border.localSize.y;
			}
			else if( 225.0f < z && z <= 270.0f )
			{
				angle = (270.0f - z) * Mathf.Deg2Rad;
				length = border.localSize.x;
			}
			else if( 270.0f < z && z <= 315.0f )
			{
				angle = (z - 270.0f) * Mathf.Deg2Rad;
				length = border.localSize.x;
			}
			else
			{
				angle = (360.0f - z) * Mathf.Deg2Rad;
				length = border.localSize.y;
			}

			// Example: border y = 100 and z = 30 give 100 / cos 30° ≈ 115.5, so the fill is about
			// 115.5 / 141.4 ≈ 0.82.
			float newLength = length / Mathf.Cos (angle);
			band.fillAmount = newLength / _maxLength;
		}
	}
}
