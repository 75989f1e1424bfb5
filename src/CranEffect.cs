using UnityEngine;

public class CranEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Starts tilted -3 degrees, then swings to +3 and back, one second each way.
		gameObject.transform.Rotate(new Vector3(0,0,-3));
		iTween.RotateTo(gameObject, iTween.Hash("z",3,
		                                        "loopType", iTween.LoopType.pingPong,
		                                        "time", 1f,
		                                        "easeType", iTween.EaseType.linear ));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
