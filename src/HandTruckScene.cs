/*
 * Plays a two-trip hand-truck scene as a chain of iTween moves and sprite-animation callbacks,
 * with trip recording whether the button has been pressed yet. Start pans the camera, and step1
 * and step01 bring in and enable the button. The first press rolls the truck to the hand; step2
 * parks it for the hand animation, stop carries it off, and step3 and step4 pan the camera and
 * bring the button back. The second press repeats that shape through step5 and stop2, ending at
 * ShowEndScreen.
 */
using UnityEngine;

public class HandTruckScene : MonoBehaviour
{
    public GameObject truck;
    public GameObject WheelLeft;
    public GameObject WheelRight;
    public GameObject StartButton;
    public GameObject FadingSprite;
    public GameObject camera;
    public GameObject hand;

    /// <summary>
    /// Set to 0 before the first press and 1 afterwards; it is never set back, so every later press
    /// takes the second-trip branch.
    /// </summary>
    int trip;
    // Use this for initialization
    void Start()
    {
        trip=0;
          StartButton.GetComponent<tk2dButton>().enabled=false;
        iTween.MoveTo(camera,iTween.Hash("x",-4.65f,"y",0.0f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",gameObject));
    }
    public void step1()
    {
        iTween.MoveTo(StartButton,iTween.Hash("x",-7.69f,"y",0.67f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step01","oncompletetarget",gameObject));
    }
    public void step01()
    {
        StartButton.GetComponent<tk2dButton>().enabled=true;
        StartButton.AddComponent<ScaleBtnEffect>();
    }
    public void OnButtonPressed()
    {
        // Stopping the button's tweens and disabling it first keeps a second tap from starting the
        // truck twice; only step01 enables it again.
        iTween.Stop(StartButton);
        StartButton.GetComponent<tk2dButton>().enabled=false;
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        if(trip==0)
        {
        WheelLeft.AddComponent<LoopRotate>();
        WheelRight.AddComponent<LoopRotate>();
        iTween.MoveTo(StartButton,iTween.Hash("x",-12f,"y",0.91f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInElastic,"oncomplete","step","oncompletetarget",gameObject));
        GameObject.Find("m").GetComponent<AudioSource>().Play();
        // The truck starts 1 s after the press, giving the button its 1 s exit first; arrival
        // calls step2.
        iTween.MoveTo(truck,iTween.Hash("x",-8.25f,"y",-0.12f,"time",3f,"islocal",true,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",gameObject));
        trip=1;
        }
        else
        {
        GameObject.Find("m").GetComponent<AudioSource>().Play();
        iTween.MoveTo(StartButton,iTween.Hash("x",12f,"y",0.91f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInElastic,"oncomplete","step","oncompletetarget",gameObject));
        iTween.MoveTo(truck,iTween.Hash("x",0.8f,"y",-0.12f,"time",3f,"islocal",true,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","step5","oncompletetarget",gameObject));

       }
    }
    public void step2()
    {
        GameObject.Find("m").GetComponent<AudioSource>().Stop();
        // Pauses the iTween animations on both wheels so the truck sits still during the hand
        // animation; stop and stop2 resume them.
        iTween.Pause(WheelLeft); iTween.Pause(WheelRight);
        hand.GetComponent<tk2dSpriteAnimator>().Play();
        // Assigning with = replaces any earlier handler, so only stop runs when this clip ends;
        // step5 swaps in stop2 the same way.
        hand.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = stop;
    }
    void stop (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        // Makes the fading sprite fully opaque while the truck drives off; step3 sets its alpha
        // back to 0.
        FadingSprite.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
        iTween.Resume(WheelLeft); iTween.Resume(WheelRight);
        GameObject.Find("m").GetComponent<AudioSource>().Play();
        iTween.MoveTo(truck,iTween.Hash("x",-16.25f,"y",-0.12f,"time",2f,"islocal",true,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","step3","oncompletetarget",gameObject));        
    }

    public void step3()
    {
        GameObject.Find("m").GetComponent<AudioSource>().Stop();
        FadingSprite.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0.0f);
        iTween.MoveTo(camera,iTween.Hash("x",4.61f,"y",0.0f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","step4","oncompletetarget",gameObject));        
    }

    public void step4()
    {
               iTween.MoveTo(StartButton,iTween.Hash("x",1.67f,"y",1.27f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step01","oncompletetarget",gameObject));
    }
    /// <summary>
    /// This is the second-trip counterpart of stop. The truck goes only to x -10.25, and its
    /// arrival calls ShowEndScreen instead of step3.
    /// </summary>
    void stop2 (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
              FadingSprite.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
        iTween.Resume(WheelLeft); iTween.Resume(WheelRight);
        GameObject.Find("m").GetComponent<AudioSource>().Play();
        iTween.MoveTo(truck,iTween.Hash("x",-10.25f,"y",-0.12f,"time",2f,"islocal",true,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","ShowEndScreen","oncompletetarget",gameObject));        
    }
    public void ShowEndScreen()
    {  GameObject.Find("m").GetComponent<AudioSource>().Stop();
   // The ad call runs before the end sound, particles and next-button tweens start.
   TsAdsManager.ShowUnityAd();
                
    	GameObject.Find("ends").GetComponent<AudioSource>().Play();
        GameObject.Find("end").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.2f,"y",-2.09f,"time",2.1f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","","oncompletetarget",gameObject));
        // The next object keeps pulsing with a ping-pong scale loop that nothing in this class
        // stops.
        iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.4f,"y",1.2f,"time",0.9f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
    }
   public void gonext()
   {
       GameObject.Find("click").GetComponent<AudioSource>().Play();
       Application.LoadLevel(6);
   }
    public void step5()
    {  
        GameObject.Find("m").GetComponent<AudioSource>().Stop();
        iTween.Pause(WheelLeft); iTween.Pause(WheelRight);
        hand.GetComponent<tk2dSpriteAnimator>().Play();
        hand.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = stop2;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
