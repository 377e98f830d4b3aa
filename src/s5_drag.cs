/*
 * Same drag-and-match behaviour as the Level4 drag script, but with a 0.8-unit tolerance and a
 * fainter hint. A sprite follows the mouse, and each drag frame tests it against the object named
 * after it with "a" appended. A match removes this component, plays "task" and the "star"
 * particles, hides the piece and shows the target. It then tells the "s5" Level5Controller to move
 * on. Any other release snaps the sprite back to its Start position.
 */
using UnityEngine;
using System;


[RequireComponent(typeof(BoxCollider))]
public class s5_drag : MonoBehaviour {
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
	/// Open 1.6-unit square around the target. With the target at (0, 0), a piece at (0.75, -0.7)
	/// matches; a piece at (0.8, 0) does not, because the bounds are strict.
	/// </summary>
	void place_sprites(string first_object, string second_object){
		if(GameObject.Find(first_object).transform.position.x>GameObject.Find(second_object).transform.position.x-0.8f)
		{
			if(GameObject.Find(first_object).transform.position.y>GameObject.Find(second_object).transform.position.y-0.8f)
			{
				if(GameObject.Find(first_object).transform.position.x<GameObject.Find(second_object).transform.position.x+0.8f)
				{
					if(GameObject.Find(first_object).transform.position.y< GameObject.Find(second_object).transform.position.y + 0.8f)
					{
						Destroy(GameObject.Find(first_object).GetComponent<s5_drag>());
						GameObject.Find ("task").GetComponent<AudioSource> ().Play ();
						GameObject.Find("star").transform.position= GameObject.Find(second_object).transform.position;
						GameObject.Find("star").GetComponent<ParticleSystem>().Play();
						GameObject.Find(first_object).GetComponent<tk2dSprite>().color= new Color(1, 1, 1,0);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().color= new Color(1, 1, 1,1);
						// Returns the matched piece to ordering 0 after the 250 it got on press.
						gameObject.GetComponent<tk2dSprite>().SortingOrder=0;
						// Level5Controller.move reads its StepIndex, which still names this piece,
						// to choose the next step.
						GameObject.Find("s5").GetComponent<Level5Controller>().move();
						
					}
				}
			}
		}
		
	}
	void Start(){
		
		// Captured when the component is added by ready, so Pos is where the piece rests at that
		// moment.
		Pos=gameObject.transform.position;
		sort=GetComponent<tk2dSprite>().SortingOrder;
	}
	
	void OnMouseDown() {
		
		iTween.Pause(gameObject);
		
		// Stores the distance from pointer to object so the drag moves the piece without snapping
		// its centre to the pointer.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 250;
		// Shows the drop target at alpha 0.3 while the piece is held.
		GameObject.Find((gameObject.transform.name) + "a").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.3f);
		
		if (ActionDownEvent != null)
			ActionDownEvent();
		
	}
	
	void OnMouseDrag() {
		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		gameObject.transform.position=new Vector3(curPosition.x,curPosition.y,0);
		
		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0);
		
		// Runs during the drag, so a match fires before the mouse is released.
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
		// Snaps the piece back to Pos and its original sorting order.
		gameObject.transform.position=Pos;
		
		if (ActionUpEvent!=null) {
			ActionUpEvent();
		}
	}
	public void Idle()
	{
		
		
		
		
	}
}
