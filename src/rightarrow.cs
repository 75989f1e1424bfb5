using UnityEngine;

public class rightarrow : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
		// Target is fixed at Start: 0.2 units left of the current spot, with z forced to -1.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x-0.2f,gameObject.transform.position.y,-1),"easeType",iTween.EaseType.easeOutSine,"time",0.5f,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
