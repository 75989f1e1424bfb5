/*
 * Makes a sprite draggable with the mouse across several cleaning scenes and reacts when it is
 * dropped on targets. On press it records the grab offset, raises the sprite's sorting order,
 * pauses its iTween motion and lights a hint sprite chosen by scene name and by the object's name
 * or tag. During a drag it moves the object under the pointer and tests its world position against
 * fixed rectangles. A hit may fade a target sprite, play a sound, call the scene's singleton and
 * remove this component. On release, hints are hidden and the object snaps back to the local
 * position saved in Start, and each handler ends by raising its matching event.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so the
/// BoxCollider is required here.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class dg : MonoBehaviour {
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint. Nothing in this class writes
	/// it, so that depth is the default 0.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object's position and the pointer at press time. Adding it back
	/// during the drag keeps the grabbed point under the cursor instead of jumping the object's
	/// centre onto it.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Local position saved in Start. OnMouseUp restores it, so any release that did not finish a
	/// drop returns the object to where it started.
	/// </summary>
	public Vector3 myPos;
	/// <summary>
	/// Original tk2dSprite sorting order, saved so OnMouseUp can undo the raise to 50 made in
	/// OnMouseDown.
	/// </summary>
	public int Sortorder;
	/// <summary>
	/// flag1 works with Pos: when it is 0 the drag stores the current position in Pos and sets it
	/// to 1, and any later frame where the object has left Pos sets it back to 0 so the next frame
	/// captures again.
	/// </summary>
	int flag1 = 0;
	int flag2 = 0; 
	int flagb = 0;

	/// <summary>
	/// These three events are raised at the very end of their handlers, after all scene-specific
	/// work, so subscribers see hints, fades and destroyed components already applied. Each is
	/// null-checked because it has no subscribers until something adds one.
	/// </summary>
	public event System.Action  ActionDownEvent;
	public event System.Action  ActionMoveEvent;
	public event System.Action  ActionUpEvent;

	// Use this for initialization
	void Start () {
		// Start runs before the object's first frame, so these values are in place before any
		// mouse handler reads them. A tk2dSprite must be on the same object, or GetComponent
		// returns null and the property access throws.
		myPos = transform.localPosition;
		Sortorder = gameObject.GetComponent<tk2dSprite>().SortingOrder;
	}
	public Vector3 Pos;

	void  OnMouseDown (){
		// Converts the pointer to world space at the same depth the drag uses, so the subtraction
		// yields a consistent offset.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z));
		// Raising the order to 50 draws the dragged sprite above the other scene sprites while it
		// is held.
		gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
		// Pausing the object's tweens stops them from moving it while the mouse drags it;
		// OnMouseUp resumes them.
		iTween.Pause(gameObject);
		// Scene blocks are chosen by the loaded scene's name and items by exact name or tag.
		// GameObject.Find only returns active objects, so each named hint must exist and be
		// active, or the GetComponent call on null throws.
		if(Application.loadedLevelName=="LobbyScene"){
			// Indicator hints (Ind) are shown at full alpha, while sample outlines (Sample,
			// ScrewCap, HangLedSample) are shown half transparent at 0.5. OnMouseUp sets both back
			// to alpha 0.
			if(transform.tag=="LobbyDustBin"){
				GameObject.Find("Ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			if(transform.name=="Item5"){
				GameObject.Find("SampleItem5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Item6"){
				GameObject.Find("SampleItem6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Dustr1"){
				GameObject.Find("Ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			if(transform.name=="NetBroom"){
				GameObject.Find("Ind4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			if(transform.name=="Dustr2"){
				GameObject.Find("Ind6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			if(transform.name=="RightPlate"){
				GameObject.Find("SampleRightPlate").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="LeftPlate"){
				GameObject.Find("SampleLeftPlate").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Screw1"){
				GameObject.Find("ScrewCap1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Screw2"){
				GameObject.Find("ScrewCap2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Screw3"){
				GameObject.Find("ScrewCap3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Screw4"){
				GameObject.Find("ScrewCap4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="HangLed"){
				GameObject.Find("HangLedSample").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
		}	
		if(Application.loadedLevelName=="BathroomScene"){
			if(transform.tag=="WRDustBin"){
				GameObject.Find("Ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			if(transform.name=="Item5"){
				GameObject.Find("SampleItem5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Item6"){
				GameObject.Find("SampleItem6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Dustr1"){
				// In this scene the duster's sound starts on press, and OnMouseUp stops it on
				// release.
				GetComponent<AudioSource>().Play();
				GameObject.Find("Ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			if(transform.name=="NetBroom"){
				GameObject.Find("Ind4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			if(transform.name=="Dustr2"){
				GetComponent<AudioSource>().Play();
				GameObject.Find("Ind6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			if(transform.name=="Vaccum"){
				GetComponent<AudioSource>().Play();
				GameObject.Find("Ind5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			// MatBrush is the only item that lights two indicators at once.
			if(transform.name=="MatBrush"){
				GameObject.Find("Ind7").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
				GameObject.Find("Ind8").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
		}	
		if (Application.loadedLevelName == "LaundryScene") {			
			if (transform.name == "Chemical") {
				GameObject.Find ("Ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
			}				
			if (transform.name == "Cloths") {
				GameObject.Find("MovingCloth").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}			
			if (transform.name == "Item1") {
				GameObject.Find ("SampleItem1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}
			if (transform.name == "Item2") {
				GameObject.Find ("SampleItem2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}
			if (transform.name == "Item3") {
				GameObject.Find ("SampleItem3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}
			if (transform.name == "Item4") {
				GameObject.Find ("SampleItem4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}
			if (transform.name == "Item5") {
				GameObject.Find ("SampleItem5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}
			if (transform.name == "Item6") {
				GameObject.Find ("SampleItem6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}
			if (transform.name == "Item7") {
				GameObject.Find ("SampleItem7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}
			if (transform.name == "Item8") {
				GameObject.Find ("SampleItem8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}
			if (transform.name == "Item9") {
				GameObject.Find ("SampleItem9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}
			if (transform.name == "Item10") {
				GameObject.Find ("SampleItem10").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.5f);
			}
		}

		// Spraybottle and Dustr2 share Ind2 and the press sound here, and OnMouseUp stops the
		// sound and hides Ind2 for both.
		if(Application.loadedLevelName == "Reception"){
			if(transform.tag=="DustBin"){
				GameObject.Find("Ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}	
			if(transform.name=="Item1"){
					GameObject.Find("SampleItem1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Item2"){
				GameObject.Find("SampleItem2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Item3"){
				GameObject.Find("SampleItem3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Item4"){
				GameObject.Find("SampleItem4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Item5"){
				GameObject.Find("SampleItem5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Item6"){
				GameObject.Find("SampleItem6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Item7"){
				GameObject.Find("SampleItem7").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Item8"){
				GameObject.Find("SampleItem8").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
			if(transform.name=="Spraybottle" || transform.name=="Dustr2"){
				GetComponent<AudioSource>().Play();
				GameObject.Find("Ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			if(transform.name=="Dustr1"){
				GameObject.Find("Ind3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
		}
		// Raised after the hints above are lit.
		if(ActionDownEvent != null)
		{
			ActionDownEvent();
		}

	}

	void OnMouseDrag () {
		// Rebuilds the pointer position at the same depth used for the offset in OnMouseDown.
		Vector3 screenPosition=new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		
		Vector3 worldPosition=Camera.main.ScreenToWorldPoint(screenPosition)+offset;
		// z is forced to -1 whatever the computed depth, so the dragged object always sits at a
		// fixed depth in front of z = 0.
		gameObject.transform.position = new Vector3(worldPosition.x, worldPosition.y,-1);
	
		// Trace: on the first frame Pos takes the current position and flag1 becomes 1. On a later
		// frame where the object has moved, Pos differs, both flags reset to 0, and the next frame
		// captures the new position.
		if (flag1 == 0) {
			Pos = transform.position;
			flag1 = 1;
		}

		if (Pos != transform.position) {
			flag1 = 0;
			flag2 = 0;
		}
	
		// Each drop zone is an axis-aligned world rectangle with strict bounds. For example, a
		// DustBin at (4, -2) is inside x 3.16 to 5.15 and y -3.43 to -1.2, while one exactly at x
		// 3.16 is not.
		if(Application.loadedLevelName == "Reception"){
			if(transform.tag=="DustBin"){
					if (gameObject.transform.position.x > 3.16f && gameObject.transform.position.y > -3.43f 
						&& gameObject.transform.position.x < 5.15f && gameObject.transform.position.y < -1.2f) {
						GameObject.Find("Ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
						// The tween carries the object into the bin. Because this component is
						// destroyed next, OnMouseUp no longer runs for it, so the object is not
						// snapped back to myPos and keeps sorting order 50.
						iTween.MoveTo(gameObject, iTween.Hash("x",4.1f,"y",-2.47f,"time",1f,"easetype",iTween.EaseType.easeInBounce,"oncomplete",string.Empty, "oncompletetarget", gameObject));
						// Destroy takes effect at the end of the frame, so the rest of this call,
						// including ActionMoveEvent, still runs once.
						Destroy(gameObject.GetComponent<dg>());
						// Random.Range with int arguments excludes the upper bound, so this picks
						// one of random1 to random14.
						GameObject.Find("random"+(Random.Range(1,15))).GetComponent<AudioSource>().Play();//for dustbin sound
					
						ReceptionScene.Instance.UpdateItemsList();

					
					}
				}
				if(transform.name=="Spraybottle"){
					if (gameObject.transform.position.x > -2.5f && gameObject.transform.position.y > -2.86f 
						&& gameObject.transform.position.x < 1.31f && gameObject.transform.position.y < -0.49f) {
						// Every drag frame inside the zone adds 0.01 to Item20's alpha. Starting
						// from 0 it takes about a hundred such frames before the read-back alpha
						// exceeds 1 and the else branch finishes the spray step.
						if(GameObject.Find("Item20").GetComponent<tk2dSprite>().color.a<=1f)
						{
							GameObject.Find("Item20").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Item20").GetComponent<tk2dSprite>().color.a+0.01f);
						}
						else
						{
							GameObject.Find("Ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							GameObject.Find("Spraybottle").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
							ReceptionScene.Instance.SprayDisactive();
							// The button is disabled before its component is destroyed, which also
							// keeps it inert for the rest of this frame, since Destroy is
							// deferred.
							gameObject.GetComponent<tk2dButton>().enabled=false;
							Destroy(gameObject.GetComponent<dg>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							Destroy(gameObject.GetComponent<tk2dButton>());
							ReceptionScene.Instance.ReceptionDusterActive();
						}
					}
				}
			// This check sits inside the Reception block but outside the DustBin check, so it
			// applies to any object named Broom in this scene.
			if (transform.name == "Broom")
						 {
								if (gameObject.transform.position.x > -1.96f && gameObject.transform.position.y > -4.28f 
									&& gameObject.transform.position.x < 1.85f && gameObject.transform.position.y < -1.91f) {
									// The fade subtracts 0.01 per frame, then the second check
									// runs in the same call, so the step ends in the very frame
									// alpha reaches 0. Starting from 1, that is about 100 drag
									// frames inside the zone.
									if(GameObject.Find("Item23").GetComponent<tk2dSprite>().color.a<=1f)
									{
										GameObject.Find("Item23").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Item23").GetComponent<tk2dSprite>().color.a -0.01f);
									}
									if(GameObject.Find("Item23").GetComponent<tk2dSprite>().color.a<=0f)
									{
										GameObject.Find("Broom").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
										Destroy(gameObject.GetComponent<dg>());
										Destroy(gameObject.GetComponent<BoxCollider>());
										ReceptionScene.Instance.endscene();
									}
								}
						 }
		}

		if(Application.loadedLevelName == "LobbyScene"){
			if(transform.tag=="LobbyDustBin"){
				// Same bin drop as in Reception, with this scene's rectangle and landing point.
				// Completion is reported through LobbyScene.DropItemsList.
				if (gameObject.transform.position.x > 2.74f && gameObject.transform.position.y > -2.59f 
				    && gameObject.transform.position.x < 4.57f && gameObject.transform.position.y < -1.49f) {
					GameObject.Find("Ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					iTween.MoveTo(gameObject, iTween.Hash("x",3.5f,"y",-2.47f,"time",1f,"easetype",iTween.EaseType.easeInBounce,"oncomplete",string.Empty, "oncompletetarget", gameObject));
					Destroy(gameObject.GetComponent<dg>());
					GameObject.Find("random"+(Random.Range(1,15))).GetComponent<AudioSource>().Play();//for dustbin sound
					LobbyScene.Instance.DropItemsList();

				}
			}		
			if(transform.name=="Vaccum"){
				if (gameObject.transform.position.x > -2.44f && gameObject.transform.position.y > -3.06f 
				    && gameObject.transform.position.x < 0.24f && gameObject.transform.position.y < -1.41f) {
					

					// Vaccum and Broom use the same rectangle, and each fades its own item: Item15
					// for the vacuum, Item16 for the broom. Finishing the vacuum calls
					// BroomActive, and finishing the broom calls LedBtnActive.
					if(GameObject.Find("Item15").GetComponent<tk2dSprite>().color.a<=1f)
					{
						GameObject.Find("Item15").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Item15").GetComponent<tk2dSprite>().color.a-0.01f);
					}
					if(GameObject.Find("Item15").GetComponent<tk2dSprite>().color.a<=0f)
					{
						GameObject.Find("Vaccum").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
						Destroy(gameObject.GetComponent<dg>());
						Destroy(gameObject.GetComponent<BoxCollider>());
						LobbyScene.Instance.BroomActive();
					}

				}
			}		

			if(transform.name=="Broom"){
				if (gameObject.transform.position.x > -2.44f && gameObject.transform.position.y > -3.06f 
				    && gameObject.transform.position.x < 0.24f && gameObject.transform.position.y < -1.41f) {
					
					if(GameObject.Find("Item16").GetComponent<tk2dSprite>().color.a<=1f)
					{
						GameObject.Find("Item16").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Item16").GetComponent<tk2dSprite>().color.a-0.01f);
					}
					if(GameObject.Find("Item16").GetComponent<tk2dSprite>().color.a<=0f)
					{
						GameObject.Find("Broom").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
						Destroy(gameObject.GetComponent<dg>());
						Destroy(gameObject.GetComponent<BoxCollider>());
						LobbyScene.Instance.LedBtnActive();
					}
				}
			}
			// Dropping the LED hides the dragged sprite and shows its sample at full alpha,
			// standing in for the placed LED, then ends the scene.
			if(transform.name=="HangLed"){
				if (gameObject.transform.position.x > -0.34f && gameObject.transform.position.y > -0.58f 
				    && gameObject.transform.position.x < 1.82f && gameObject.transform.position.y < 1.07f) {
					GameObject.Find("HangLed").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					GameObject.Find("HangLedSample").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
					Destroy(gameObject.GetComponent<dg>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					LobbyScene.Instance.endscene();
				}
			}

						 
		}
		if (Application.loadedLevelName == "BathroomScene"){
			if(transform.tag=="WRDustBin"){
				// The bathroom bin reports to WashRoomScene, not to an object named after this
				// scene.
				if (gameObject.transform.position.x > 1.09f && gameObject.transform.position.y > -3.58f 
				    && gameObject.transform.position.x < 3.25f && gameObject.transform.position.y < -1.93f) {
					GameObject.Find("Ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					iTween.MoveTo(gameObject, iTween.Hash("x",2.15f,"y",-2.53f,"time",1f,"easetype",iTween.EaseType.easeInBounce,"oncomplete",string.Empty, "oncompletetarget", gameObject));
					Destroy(gameObject.GetComponent<dg>());
					GameObject.Find("random"+(Random.Range(1,15))).GetComponent<AudioSource>().Play();//for dustbin sound
					WashRoomScene.Instance.DropItemsList();

				}
			}
			if(transform.name=="Waiper"){
				if (gameObject.transform.position.x > -3.15f && gameObject.transform.position.y > -2.62f 
				    && gameObject.transform.position.x < -0.99f && gameObject.transform.position.y < -1.21f) {
					// Play on an AudioSource that is already playing starts it from the beginning,
					// so it is started only when silent; it is stopped once Item18 has faded out.
					if(GameObject.Find("Item18").GetComponent<tk2dSprite>().color.a<=1f)
					{
						if(!GetComponent<AudioSource>().isPlaying)
						{
							GetComponent<AudioSource>().Play();
						}
						// Each frame in the zone lowers Item18's alpha by 0.01. The check below
						// stops the sound and ends the scene once alpha is 0 or less.
						GameObject.Find("Item18").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Item18").GetComponent<tk2dSprite>().color.a-0.01f);
	
					}
					if(GameObject.Find("Item18").GetComponent<tk2dSprite>().color.a<=0f)
					{
						GetComponent<AudioSource>().Stop();
						GameObject.Find("Waiper").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
						Destroy(gameObject.GetComponent<dg>());
						Destroy(gameObject.GetComponent<BoxCollider>());
						WashRoomScene.Instance.endscene();
					}

				}
			}
		}
		if (Application.loadedLevelName == "LaundryScene") {
						// Dropping the cloths hides the dragged sprite and shows MovingCloth at
						// full alpha, before LaundryScene enables the machine button.
						if (transform.name == "Cloths") {
								if (gameObject.transform.position.x > 1.38f && gameObject.transform.position.y > -1.36f 
								    && gameObject.transform.position.x < 3.54f && gameObject.transform.position.y < 0.05f) {
										GameObject.Find ("Cloths").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
										GameObject.Find("MovingCloth").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
										Destroy(gameObject.GetComponent<dg>());
										Destroy(gameObject.GetComponent<BoxCollider>());
										GameObject.Find("random"+(Random.Range(1,15))).GetComponent<AudioSource>().Play();//for clothes sound
										LaundryScene.Instance.ActiveMachineBtn();
								}
						}
			
						if (transform.name == "Chemical") {
								if (gameObject.transform.position.x > 0.73f && gameObject.transform.position.y > 0.48f 
								    && gameObject.transform.position.x < 2.89f && gameObject.transform.position.y < 1.89f) {
										GameObject.Find ("Ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);

										Destroy(gameObject.GetComponent<dg>());
										Destroy(gameObject.GetComponent<BoxCollider>());
										GameObject.Find("random"+(Random.Range(1,15))).GetComponent<AudioSource>().Play();
										LaundryScene.Instance.ChemicalDrop();
								}
						}
		}
		// Raised on every drag frame, including the frame in which a drop destroyed this
		// component, since Destroy is deferred.
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	void OnMouseUp() {
		// Makes the cursor visible on release; nothing in this class hides it.
		Cursor.visible=true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder=Sortorder;
		// Resumes the tweens paused in OnMouseDown, then the object is reset to its saved local
		// position.
		iTween.Resume(gameObject);
		// Any release that did not trigger a drop lands here, so a drop outside every zone returns
		// the item to its start.
		gameObject.transform.localPosition=myPos;
		// Mirrors OnMouseDown for each scene, setting every hint that press lit back to alpha 0.
		if(Application.loadedLevelName=="Reception"){
			if(transform.tag=="DustBin"){
				GameObject.Find("Ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}	
			if(transform.name=="Item1"){
				GameObject.Find("SampleItem1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item2"){
				GameObject.Find("SampleItem2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item3"){
				GameObject.Find("SampleItem3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item4"){
				GameObject.Find("SampleItem4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item5"){
				GameObject.Find("SampleItem5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item6"){
				GameObject.Find("SampleItem6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item7"){
				GameObject.Find("SampleItem7").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item8"){
				GameObject.Find("SampleItem8").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Spraybottle" || transform.name=="Dustr2"){
				GetComponent<AudioSource>().Stop();
				GameObject.Find("Ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Dustr1"){
				GameObject.Find("Ind3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
		}
		if(Application.loadedLevelName=="LobbyScene"){
			if(transform.tag=="LobbyDustBin"){
				GameObject.Find("Ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item5"){
				GameObject.Find("SampleItem5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item6"){
				GameObject.Find("SampleItem6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Dustr1"){
				GameObject.Find("Ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="NetBroom"){
				GameObject.Find("Ind4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Dustr2"){
				GameObject.Find("Ind6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="RightPlate"){
				GameObject.Find("SampleRightPlate").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="LeftPlate"){
				GameObject.Find("SampleLeftPlate").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Screw1"){
				GameObject.Find("ScrewCap1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Screw2"){
				GameObject.Find("ScrewCap2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Screw3"){
				GameObject.Find("ScrewCap3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Screw4"){
				GameObject.Find("ScrewCap4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="HangLed"){
				GameObject.Find("HangLedSample").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
		}
		if(Application.loadedLevelName=="BathroomScene"){if(transform.tag=="WRDustBin"){
				GameObject.Find("Ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item5"){
				GameObject.Find("SampleItem5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Item6"){
				GameObject.Find("SampleItem6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Dustr1"){

				print("STOP");
				// Stops the sound started in OnMouseDown for this duster. Dustr2 and Vaccum below
				// do the same.
				GetComponent<AudioSource>().Stop();
				GameObject.Find("Ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="NetBroom"){
				GameObject.Find("Ind4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Dustr2"){
				GetComponent<AudioSource>().Stop();
				GameObject.Find("Ind6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="Vaccum"){
				GetComponent<AudioSource>().Stop();
				GameObject.Find("Ind5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
			if(transform.name=="MatBrush"){
				GameObject.Find("Ind7").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("Ind8").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
		}
		
		if (Application.loadedLevelName == "LaundryScene") {						
			if (transform.name == "Chemical") {
				GameObject.Find ("Ind1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}						
			if (transform.name == "Cloths") {
				GameObject.Find("MovingCloth").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}				
			if (transform.name == "Item1") {
				GameObject.Find ("SampleItem1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}
			if (transform.name == "Item2") {
				GameObject.Find ("SampleItem2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}
			if (transform.name == "Item3") {
				GameObject.Find ("SampleItem3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}
			if (transform.name == "Item4") {
				GameObject.Find ("SampleItem4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}
			if (transform.name == "Item5") {
				GameObject.Find ("SampleItem5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}
			if (transform.name == "Item6") {
				GameObject.Find ("SampleItem6").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}
			if (transform.name == "Item7") {
				GameObject.Find ("SampleItem7").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}
			if (transform.name == "Item8") {
				GameObject.Find ("SampleItem8").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}
			if (transform.name == "Item9") {
				GameObject.Find ("SampleItem9").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}
			if (transform.name == "Item10") {
				GameObject.Find ("SampleItem10").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			}
			
		}

		// Raised last, after the snap-back and after the hints are hidden.
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
		
}
