/*
 * Runs a six-piece drag level in which pieces "t1" to "t6" become draggable one after another.
 * Only ready increments StepIndex; it attaches s5_drag and ButtonEffect to the matching piece.
 * s5_drag calls move after each successful drop. move picks a camera pan, button move or ending
 * according to StepIndex, and most branches lead back to ready. Button1 and Button2 are parented
 * to the camera during some pans so they travel with it.
 */
using UnityEngine;

public class Level5Controller : MonoBehaviour {

	public GameObject camera;
	public GameObject Button1;
	public GameObject Button2;
	public int StepIndex=0;
	void Start () {
		
		StepIndex=0;
		iTween.MoveTo(camera, iTween.Hash("x", -4.65f, "y", 0f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "step1",  "oncompletetarget", gameObject));
	}

	public void step1()
	{
		iTween.MoveTo(Button1, iTween.Hash("x", -2.28f, "y", -0.26f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step",  "oncompletetarget", gameObject));
		// ready fires after 1 s, when Button1's 1 s slide-in ends, making t1 draggable.
		Invoke("ready",1f);
	}
	public void ready()
	{
		StepIndex++;
		GameObject.Find("t"+StepIndex).AddComponent<s5_drag>();
		GameObject.Find("t"+StepIndex).AddComponent<ButtonEffect>();
	}
	/// <summary>
	/// Leaves StepIndex unchanged and reacts to the drop of piece t[StepIndex]. For example, after
	/// t2 is dropped StepIndex is 2: Button1 goes back under "s5", the camera pans to x 4.78, and
	/// ready stages t3.
	/// </summary>
	public void move()
	{
		if(StepIndex==1 )
		{
			Button1.transform.parent=camera.transform;
			iTween.MoveTo(camera, iTween.Hash("x", 1.31f, "y", 0f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ready",  "oncompletetarget", gameObject));
		}
		else if(StepIndex==2 )
		{
			Button1.transform.parent=GameObject.Find("s5").transform;
                        iTween.MoveTo(camera, iTween.Hash("x", 4.78f, "y", 0f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ready", "oncompletetarget", gameObject));
		}
		else if(StepIndex==3 )
		{
			// Index 3 takes the longer chain step2, step3, step4, which ends by calling ready
			// after Button2 slides in.
			step2();
		}
		else if(StepIndex==4 )
		{
			Button2.transform.parent=camera.transform;
			iTween.MoveTo(camera, iTween.Hash("x", -4.65f, "y", 0f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ready",  "oncompletetarget", gameObject));
		}
		else if(StepIndex==5 )
		{
			iTween.MoveTo(camera, iTween.Hash("x", 0.83f, "y", 0f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "ready",  "oncompletetarget", gameObject));
		}
		else if(StepIndex==6 )
		{
			// Final drop of t6: Button2 leaves and the ending effects and pulsing "next" appear.
			// ready is not called, so no further piece is staged.
			iTween.MoveTo(Button2, iTween.Hash("x", 2.52f, "y", -7.29f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step",  "oncompletetarget", gameObject));
			GameObject.Find("ends").GetComponent<AudioSource>().Play();
			GameObject.Find("end").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.62f, "y", -2.35f, "time", 2.1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
			iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.4f, "y", 1.2f, "time", 0.9f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));

		}
	}
	public void gonext()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Loads the scene at build index 10 after the click sound starts.
		Application.LoadLevel(10);
	}
	public void step2()
	{
		iTween.MoveTo(Button1, iTween.Hash("x", 3.68f, "y", -6.03f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step3",  "oncompletetarget", gameObject));
	}
	public void step3()
	{
			iTween.MoveTo(camera, iTween.Hash("x", 0.27f, "y", 0f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "step4",  "oncompletetarget", gameObject));
	}
	public void step4()
	{
		iTween.MoveTo(Button2, iTween.Hash("x", 2.79f, "y", -0.29f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "step",  "oncompletetarget", gameObject));
		Invoke("ready",1f);
	}
	void Update () {
	
	}
}
