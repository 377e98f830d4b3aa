/*
 * Introduces a task before play. The start button is disabled in Start and enabled only by step1,
 * which runs when the character's 1 s walk, delayed by 1 s, ends. step1 also plays the task sound,
 * bounces the destination in and shows the ob sprite on the button. gonext clicks and loads build
 * index 4.
 */
using UnityEngine;

public class TaskScene : MonoBehaviour
{
    public GameObject StartButton, SecondButton, ThirdButton, FourthButton;
    public GameObject CharacterObject;
    public GameObject DestinationObject;

    // Use this for initialization
    void Start()
    {
          StartButton.GetComponent<tk2dButton>().enabled=false;
        iTween.MoveTo(CharacterObject,iTween.Hash("x",-3.6f,"y",-1.16f,"time",1f,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",gameObject));
    }
    public void step1()
    {
        GameObject.Find("task").GetComponent<AudioSource>().Play();

          StartButton.GetComponent<tk2dButton>().enabled=true;
     StartButton.AddComponent<ButtonEffect>();
        // This tween's oncomplete has no effect on the button, which is already enabled one step
        // earlier.
        iTween.MoveTo(DestinationObject,iTween.Hash("x",-2.46f,"y",0.98f,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","step","oncompletetarget",gameObject));


       StartButton.GetComponent<tk2dSprite>().SetSprite(StartButton.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ob"));
     
    }
    public void gonext()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
      Application.LoadLevel(4);
    }
    // Update is called once per frame
    void Update()
    {
    }
}
