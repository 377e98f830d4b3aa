/*
 * Drives a drag-and-match level. The camera pans in and a button slides in. Pressing that button
 * starts a chain of pieces named "t1" to "t10", each moved into view and made draggable one at a
 * time. Each successful drop is reported by s4_drag calling move, which advances StepIndex and
 * stages the next piece, sometimes with a camera pan. Midway, the chain pauses once to bring in a
 * second button whose press resumes it. After the last piece, the ending sound, particles and a
 * pulsing "next" object appear, and gonext loads scene 8.
 */
using UnityEngine;

public class Level4Controller : MonoBehaviour {

	public  GameObject  camera;
	public GameObject Button1;
	public GameObject Button2;
	/// <summary>
	/// StepIndex counts staged pieces and selects the branch in move. SecondButtonShown (0 or 1)
	/// makes the second-button detour happen only once.
	/// </summary>
	public int StepIndex=0,SecondButtonShown=0;
	void Start () {
		StepIndex=0;
		SecondButtonShown=0;
		// Both buttons stay inert until their slide-in tweens finish and step01 or step02 enables
		// them.
		Button1.GetComponent<tk2dButton>().enabled=false;
		Button2.GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(camera, iTween.Hash("x", -4.65f, "y", 0f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "step1",  "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Runs when the opening 2.5 s camera pan ends; step01 follows when Button1 lands.
	/// </summary>
	public void step1()
	{
		iTween.MoveTo(Button1, iTween.Hash("x", -7.69f, "y", 0.67f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step01",  "oncompletetarget", gameObject));
	}
	public void step01()
	{
		Button1.GetComponent<tk2dButton>().enabled=true;
		Button1.AddComponent<ScaleBtnEffect>();

	}
	public void step02()
	{
		Button2.GetComponent<tk2dButton>().enabled=true;
		Button2.AddComponent<ScaleBtnEffect>();
		
	}
	/// <summary>
	/// Disables both buttons, stops Button1's current tween and slides it off. move is invoked
	/// after 1 s, which is when the 1 s slide-out tween has finished.
	/// </summary>
	public void PressButton1()
	{
		Button1.GetComponent<tk2dButton>().enabled=false;
		Button2.GetComponent<tk2dButton>().enabled=false;
		iTween.Stop (Button1);
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(Button1, iTween.Hash("x", -12f, "y", 0.91f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step",  "oncompletetarget", gameObject));
		Invoke ("move", 1f);

	}
	public void PressButton2()
	{

		Button1.GetComponent<tk2dButton>().enabled=false;
		Button2.GetComponent<tk2dButton>().enabled=false;
		iTween.Stop (Button2);
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(Button2, iTween.Hash("x", 14f, "y", 0.91f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step",  "oncompletetarget", gameObject));
		Invoke ("move", 1f);
	}
	/// <summary>
	/// Advances StepIndex and stages piece "t"+StepIndex; step2 makes it draggable once its tween
	/// ends. Indexes 1 and 2 move the piece only. Indexes 3 and 4 pan the camera first. Index 5
	/// first detours to Button2. Indexes 6, 7 and 10 pan again, and 8 and 9 move the piece only.
	/// Index 11 and above end the level.
	/// </summary>
	public void move()
	{
		StepIndex++;
		if(StepIndex<3 )
		{
			iTween.MoveTo(GameObject.Find("t"+StepIndex), iTween.Hash("x", -7.91f, "y", -1.93f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step2",  "oncompletetarget", gameObject));
		}
		else if(StepIndex>=3 &&StepIndex<5 )
		{
			iTween.MoveTo(camera, iTween.Hash("x", 4.79f, "y", 0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "step",  "oncompletetarget", gameObject));
			// The 1.6 s delay starts the piece just after the 1.5 s camera pan has finished.
			iTween.MoveTo(GameObject.Find("t"+StepIndex), iTween.Hash("x", 0.83f, "y", -1.93f, "time", 1f,"islocal", true, "delay", 1.6f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step2",  "oncompletetarget", gameObject));
		}
		else if(StepIndex==5 )
		{
			// On the first arrival at 5, StepIndex is set back to 4, so the move triggered by
			// pressing Button2 reaches 5 again. That time SecondButtonShown is 1, and t5 is staged
			// instead.
			if(SecondButtonShown==0)
			{
				StepIndex=4;
				iTween.MoveTo(Button2, iTween.Hash("x", 8.50f, "y", -0.1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step02",  "oncompletetarget", gameObject));
				SecondButtonShown=1;
			}
			else
			{
                iTween.MoveTo(GameObject.Find("t" + StepIndex), iTween.Hash("x", 8.1f, "y", -2.4f, "time", 1f, "islocal", true, "delay", 1.6f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step2", "oncompletetarget", gameObject));

			}
		}
		else if(StepIndex==6 )
		{
            iTween.MoveTo(camera, iTween.Hash("x", -2.5f, "y", 0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("t" + StepIndex), iTween.Hash("x", 0.5f, "y", -1.93f, "time", 1f, "islocal", true, "delay", 1.6f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step2", "oncompletetarget", gameObject));

		}
		else if(StepIndex==7 )
		{
            iTween.MoveTo(camera, iTween.Hash("x", -4.65f, "y", 0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "step", "oncompletetarget", gameObject));
            iTween.MoveTo(GameObject.Find("t" + StepIndex), iTween.Hash("x", -2.4f, "y", -2.6f, "time", 1f, "islocal", true, "delay", 1.6f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step2", "oncompletetarget", gameObject));

		}
		else if(StepIndex==8 ||StepIndex==9)
		{
            iTween.MoveTo(GameObject.Find("t" + StepIndex), iTween.Hash("x", -4.7f, "y", -2.6f, "time", 1f, "islocal", true, "delay", 1.6f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step2", "oncompletetarget", gameObject));

		}
		else if(StepIndex==10 )
		{
			iTween.MoveTo(camera, iTween.Hash("x", 1.30f, "y", 0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "step",  "oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("t"+StepIndex), iTween.Hash("x", 5.17f, "y", -2.43f, "time", 1f,"islocal", true, "delay", 1.6f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "step2",  "oncompletetarget", gameObject));
		}
		else
		{
			// Reached once StepIndex exceeds 10, that is, after the drop of t10.
			GameObject.Find("ends").GetComponent<AudioSource> ().Play ();
			GameObject.Find("end").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 5.14f, "y", -1.92f, "time", 2.1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
			iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.4f, "y", 1.2f, "time", 0.9f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));

		}
	}
	/// <summary>
	/// Reads StepIndex when the piece's tween completes. move runs again only after that piece is
	/// dropped, so the index still names the piece just moved.
	/// </summary>
	public void step2()
	{
		GameObject.Find("t"+StepIndex).AddComponent<ScaleBtnEffect>();
		GameObject.Find("t"+StepIndex).AddComponent<s4_drag>();
	}
	public void gonext()
	{

		GameObject.Find("click").GetComponent<AudioSource> ().Play();
		// Loads the scene at build index 8 after the click sound starts.
		Application.LoadLevel(8);
	}
	void Update () {
	
	}
}
