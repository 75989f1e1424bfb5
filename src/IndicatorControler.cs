/*
 * Bobs its object up and down forever. IndUp and IndDown each tween only the y position over one
 * second, then name the other as iTween's completion callback.
 */
using UnityEngine;

public class IndicatorControler : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        IndUp();
    }

    void IndUp()
    {

        // Start calls this once; from then on the two callbacks keep the loop going, so Update has
        // nothing to do.
        iTween.MoveTo(gameObject, iTween.Hash("y", 1.51f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "IndDown", "oncompletetarget", gameObject));
    }

    void IndDown()
    {
        iTween.MoveTo(gameObject, iTween.Hash("y", -1.1f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "IndUp", "oncompletetarget", gameObject));
    }
    // Update is called once per frame
    void Update()
    {

    }
}
