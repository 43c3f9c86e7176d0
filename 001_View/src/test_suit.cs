/*
 * Turns this object once about the world Y axis by MoveAngle degrees, lerping there from Start.
 */
using UnityEngine;
using System.Collections;

public class test_suit : MonoBehaviour {

    public float MoveAngle = 45;

	void Start ()
	{
	    StartCoroutine(MoveCamera());
	}
    void Update ()
	{
	    
	}


    IEnumerator MoveCamera()
    {
        Quaternion q = Quaternion.AngleAxis(this.MoveAngle, Vector3.up);
        Quaternion currentRotation = this.transform.rotation;
        Quaternion targetRotation = q * this.transform.rotation;
        for (float t = 0; t <= 1; )
        {
            // t gains 1% of each frame's time, so the turn takes about 100 seconds.
            t += Time.deltaTime * 0.01f;
            this.transform.rotation = Quaternion.Lerp(currentRotation, targetRotation, t);
            yield return 0;
        }
    }

   
}
