/*
 * Bobs the object 0.2 units down and back, half a second per leg, with z pinned at -1.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("position",new Vector3(gameObject.transform.position.x, gameObject.transform.position.y-0.2f,-1), "easeType", iTween.EaseType.easeOutSine, "time", .5f, "loopType", iTween.LoopType.pingPong));  
		
	}
}
