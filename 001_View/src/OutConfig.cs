using UnityEngine;
using tool;

public class OutConfig : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Empty handler, so calling it does nothing.
    /// </summary>
    public void OnOutPut()
    {
    }

}
