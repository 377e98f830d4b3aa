/*
 * Runs the ending screen as a chain of tweens. Start plays the "endss" sound, sets basket and
 * Runner2 looping back and forth, and pans the camera for 5 s. step1 then starts the foot rotating
 * and moves Runner4 for 2 s. step2 stops that sound, shows a Chartboost ad and plays the "ends"
 * sound and "end" particles. It also bounces in the rate, home and replay buttons. step3 gives
 * those buttons their effects. goh, gor and rateus are the button handlers: each plays a click,
 * and then they load scene 0, load scene 1, or open the rating prompt.
 */
using UnityEngine;

public class EndingScreenController : MonoBehaviour {

	public GameObject basket;
	public GameObject Runner2;
	public GameObject camera;
	public GameObject foot;

	public GameObject Runner4;
	public GameObject rate;
	public GameObject home;
	public GameObject replay;
	// Use this for initialization
	void Start () {
		GameObject.Find ("endss").GetComponent<AudioSource>().Play ();
		iTween.MoveTo(camera, iTween.Hash("x", 4.7f, "y", 0f, "time", 5.0f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "step1",  "oncompletetarget", gameObject));
		// The pingPong loops on basket and Runner2 keep running for the rest of the screen; their
		// empty oncomplete does nothing.
		iTween.MoveTo(basket, iTween.Hash("x", 0.35f, "y", -0.38f, "islocal", true, "time", .1f,"delay", 0f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "oncomplete", "",  "oncompletetarget", gameObject));
		iTween.MoveTo(Runner2, iTween.Hash("x", -5.01f, "y", -0.35f, "islocal", true, "time", 1f,"delay", 0f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "oncomplete", "",  "oncompletetarget", gameObject));
	}
	public void step1()
	{
		foot.AddComponent<LoopRotate>();
		Runner4.GetComponent<tk2dSpriteAnimator>().Play();
		iTween.MoveTo(Runner4, iTween.Hash("x", 4.84f, "y", -4.55f, "time", 2f,"islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "step2",  "oncompletetarget", gameObject));
	}
	public void step2()
	{
		GameObject.Find ("endss").GetComponent<AudioSource>().Stop ();
		NorraNiaManager.ShowChartboost ();
		GameObject.Find("ends").GetComponent<AudioSource> ().Play ();
		GameObject.Find("end").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(rate, iTween.Hash("x", 6.25f, "y", -2.02f, "time", 2.1f, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(home, iTween.Hash("x", 5.4f, "y", -0.77f, "time", 2.1, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		// The three buttons start at 0, 0.5 and 1 s, each taking 2.1 s, so replay lands last at
		// 3.1 s. Its callback step3 therefore runs only after all three are in place.
		iTween.MoveTo(replay, iTween.Hash("x", 7.11f, "y", -0.77f, "time", 2.1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step3", "oncompletetarget", gameObject));
	}
	public void goh()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		Application.LoadLevel(0);
	}
	public void gor()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		Application.LoadLevel(1);
	}
	public void rateus()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		NorraNiaManager.RateUs ();
	}
	public void step3()
	{


		home.AddComponent<ScaleBtnEffect>();
		replay.AddComponent<ScaleBtnEffect>();
		rate.AddComponent<ButtonEffect>();
	}
	void Update () {
	
	}
}
