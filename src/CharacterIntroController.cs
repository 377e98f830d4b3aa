/*
 * Plays a short intro for a character and then unlocks a button. Start keeps Button1 inactive and
 * slides the character in after a 1 s delay. When that move finishes, step1 plays the "task" sound
 * and bounces SlideTarget into place. It also enables Button1, gives it a ButtonEffect and swaps
 * its sprite to "ob". gonext then plays a click and loads the scene at build index 9.
 */
using UnityEngine;

public class CharacterIntroController : MonoBehaviour {
	public GameObject Button1;
	public GameObject Button2;
	public GameObject ButtonThree;
	public GameObject ButtonFour;
	public GameObject Character;
	public GameObject SlideTarget;
	// Use this for initialization
	void Start () {
		Button1.GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(Character, iTween.Hash("x", -3.6f, "y", -1.16f, "time", 1f,"delay",1f, "easetype", iTween.EaseType.linear, "oncomplete", "step1",  "oncompletetarget", gameObject));
	}
	public void step1()
	{
		// Runs only as the completion callback of the character's slide, so the button becomes
		// usable after the character has arrived.
		GameObject.Find("task").GetComponent<AudioSource>().Play();
		Button1.AddComponent<ButtonEffect>();
		Button1.GetComponent<tk2dButton>().enabled=true;
		iTween.MoveTo(SlideTarget, iTween.Hash("x", -2.46f, "y", 0.98f, "time", 1f,"delay", 0f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step",  "oncompletetarget", gameObject));

		Button1.GetComponent<tk2dSprite>().SetSprite(Button1.GetComponent<tk2dSprite>().Collection .GetSpriteIdByName ("ob"));
	}
	public void gonext()
	{
		
		GameObject.Find("click").GetComponent<AudioSource> ().Play();
		Application.LoadLevel(9);
	}
	void Update () {
	
	}
}
