/*
 * Lets the mouse drag an object and snaps it back when released. Start records the home position
 * and sort order. OnMouseDown pauses the object's tweens, keeps the grab offset and lifts it to
 * sort order 250, and OnMouseDrag follows the pointer at z 0. OnMouseUp stops the dry sound,
 * restores the sort order, resumes tweens, returns the object to Pos and raises ActionUpEvent.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The OnMouse callbacks need a collider, which this attribute makes Unity add.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class s2_drag : MonoBehaviour {

	Vector3 screenPoint;
	Vector3 offset;
    public   Vector3 Pos;

    public int sort;
    public GameObject LinkedObject;

    public int ExtraA, ExtraB, ExtraC,ExtraIndex;

    public Vector3 AltPosition;

	void Start () {
	  
        Pos= gameObject.transform.position;
        sort=GetComponent<tk2dSprite>().SortingOrder;
       
	}
	
	#region Event
	
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	#endregion
	void OnMouseDown ()
	{
      
        iTween.Pause(gameObject);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        gameObject.GetComponent<tk2dSprite>().SortingOrder=250;
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}
	


	void OnMouseDrag()
	{

	Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
	
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);

      

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
	}

	void OnMouseUp ()
	{
        
        GameObject.Find("dry").GetComponent<AudioSource>().Stop();
        if(GameManager.Instance.pslected==1)
        {
           // When pslected is 1, the home point is overwritten for good, so later releases return
           // here even if pslected changes afterwards.
           Pos= new Vector3(5.05f, 0.45f, 0f);
        }
        iTween.Resume(gameObject);
        Cursor.visible=true;
        gameObject.GetComponent<tk2dSprite>().SortingOrder=sort;
       

        gameObject.transform.position=Pos;
        
		if (ActionUpEvent != null)
			ActionUpEvent();
	
	
	}
    public void Reserved()
    {

    }
	

}
