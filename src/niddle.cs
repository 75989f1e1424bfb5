using UnityEngine;

public class niddle : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		// Tilts 5 degrees back first, so from a zero start the swing to z = 5 spans about ten
		// degrees.
		gameObject.transform.Rotate(new Vector3(0,0,-5));
		
		iTween.RotateTo(gameObject,iTween.Hash("z",5,"loopType",iTween.LoopType.pingPong,"time",0.7f,"easeType",iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
