/*
 * Makes a sprite draggable with the mouse and checks, on every drag frame, whether it lies within
 * 0.7 units of its target. The target is the object named after the sprite with "a" appended.
 * Releasing away from the target snaps the sprite back to where it was at Start. On a match, the
 * component removes itself, shows the target, plays effects and calls move on the "s4"
 * Level4Controller. The three events let other code hook press, drag and release.
 */
using UnityEngine;
using System;


[RequireComponent(typeof(BoxCollider))]
public class s4_drag : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;


	public Vector3 Pos;
	public int sort;
	public GameObject ObjectRef;
	public int SlotA,SlotB,SlotC,ItemIndex;
	public Vector3 ScratchVector;
	/// <summary>
	/// Strict bounds on both axes form an open 1.4-unit square around the target. With the target
	/// at (1, 1), a piece at (1.5, 0.4) matches (offsets 0.5 and -0.6). A piece at (1.7, 1) does
	/// not, since 1.7 is not below 1.7.
	/// </summary>
	void place_sprites(string first_object, string second_object){
		if(GameObject.Find(first_object).transform.position.x>GameObject.Find(second_object).transform.position.x-0.7f)
		{
			if(GameObject.Find(first_object).transform.position.y>GameObject.Find(second_object).transform.position.y-0.7f)
			{
				if(GameObject.Find(first_object).transform.position.x<GameObject.Find(second_object).transform.position.x+0.7f)
				{
					if(GameObject.Find(first_object).transform.position.y<GameObject.Find(second_object).transform.position.y+0.7f)
					{
						Destroy(GameObject.Find(first_object).GetComponent<s4_drag>());
						GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
						GameObject.Find("star").transform.position= GameObject.Find(second_object).transform.position;
						GameObject.Find("star").GetComponent<ParticleSystem>().Play();
						GameObject.Find(first_object).GetComponent<tk2dSprite>().color= new Color(1, 1, 1,0);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().color= new Color(1, 1, 1,1);
                        // Ordering 0 puts the matched piece back down after the 250 set on press.
                        gameObject.GetComponent<tk2dSprite>().SortingOrder = 0;
						GameObject.Find("s4").GetComponent<Level4Controller>().move();
                        
					}
				}
			}
		}
		
	}
	/// <summary>
	/// Pos and sort are captured once. This component is added after the piece's tween ends, so Pos
	/// is its resting position.
	/// </summary>
	void Start(){
		
		Pos=gameObject.transform.position;
		sort=GetComponent<tk2dSprite>().SortingOrder;




    }


    void OnMouseDown() {

		iTween.Pause(gameObject);
		
		// The offset keeps the grab point under the pointer, so the piece does not jump to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // 250 draws the dragged piece above other sprites, and the target is shown at alpha 0.7 as
        // a hint.
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 250;
        GameObject.Find((gameObject.transform.name) + "a").GetComponent<tk2dSprite>().color= new Color(1, 1, 1,0.7f);

        if(ActionDownEvent !=null)
			ActionDownEvent();

    }
	
	void OnMouseDrag() {
		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		gameObject.transform.position=new Vector3(curPosition.x,curPosition.y,0);

		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0);
	
		// Checked on every drag frame, so a match happens as soon as the piece enters the target
		// area, before release.
		place_sprites(gameObject.transform.name,gameObject.transform.name+"a");

		
		if (ActionMoveEvent!=null) {
			ActionMoveEvent();
		}
	}

	void OnMouseUp() {
		GameObject.Find((gameObject.transform.name) + "a").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		iTween.Resume(gameObject);
		Cursor.visible = true;
        gameObject.GetComponent<tk2dSprite>().SortingOrder = sort;
        // Restores the start position, so a drop that did not match returns the piece.
        gameObject.transform.position=Pos;
		
		if (ActionUpEvent!=null) {
			ActionUpEvent();
		}
	}
	public void Idle()
	{


		

	}
}
