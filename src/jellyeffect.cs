/*
 * Gives the object a wobbling squash. It ping-pongs its scale toward x 0.9, y 1 over 0.3 seconds
 * with elastic easing. iTween is asked to call scaleeffect when that tween completes, and
 * scaleeffect starts a second ping-pong toward x 1, y 0.9 over 0.8 seconds.
 */
using UnityEngine;



public class jellyeffect : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.9f,"y",1f,"time",0.3f, "easetype", iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong,"oncomplete","scaleeffect","oncompletetarget",this.gameObject));
	}
	
	
	
	void scaleeffect()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",1f,"y",0.9f,"time",0.8f, "easetype", iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		
	}	
	// Update is called once per frame
	void Update () 
	{
	}
}
