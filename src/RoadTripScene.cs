/*
 * Plays a two-stage road scene in which each rig drives in, takes on a box, and then advances only
 * between calls to the public Resume and Pause stage methods. The stages are chained by iTween
 * oncomplete names. OnButtonPressed and step2 to step5 handle the first rig and box, then step6 to
 * step9 handle the second rig, which drives the opposite way; step9 shows the end screen.
 * firstStageDone and secondStageDone become 1 once their box drops, and after that the matching
 * Pause method does nothing.
 */
using UnityEngine;

public class RoadTripScene : MonoBehaviour
{
   
    public GameObject StartButton;
    public GameObject FirstRigObject;
    public GameObject WheelFront1;
    public GameObject camera;
    public GameObject FirstBoxObject;
    public GameObject SecondRigObject;
    public GameObject WheelFront2;
    public GameObject SecondBoxObject;
    public GameObject WheelRear1,WheelRear2;
    /// <summary>
    /// Each flag is 0 while its rig can still be paused and 1 once its box has dropped, in step4 or
    /// step8.
    /// </summary>
    int firstStageDone,secondStageDone;
    void Start()
    {
        // Prepares the Admob interstitial as the scene starts, before the intro pan.
        TsAdsManager.InitializeAdmobInterstitial();
         secondStageDone=firstStageDone=0;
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
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        WheelFront1.AddComponent<LoopRotate>();
        WheelRear1.AddComponent<LoopRotate>();
        iTween.MoveTo(StartButton,iTween.Hash("x",-12f,"y",0.91f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInElastic,"oncomplete","step","oncompletetarget",gameObject));
        // The rig arrives after 1 s and the box only after 1.9 s, so the box lands on a rig
        // already in place; the box's arrival calls step2.
        iTween.MoveTo(FirstRigObject,iTween.Hash("x",-7.2f,"y",0.3f,"time",1f,"islocal",true,"delay",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step","oncompletetarget",gameObject));
        iTween.MoveTo(FirstBoxObject,iTween.Hash("x",-1.35f,"y",-2.2f,"time",1f,"islocal",true,"delay",1.9f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step2","oncompletetarget",gameObject));
    }
    public void step2()
    {
        // The wheels stop while loading; the stage Resume methods restart them.
        iTween.Pause(WheelFront1); iTween.Pause(WheelRear1);
        // Setting Transform.parent keeps world positions, so the camera and box stay where they
        // are and then ride along with the rig's moves.
        camera.transform.parent=FirstRigObject.transform;
        FirstBoxObject.transform.parent=FirstRigObject.transform;
      iTween.MoveTo(FirstRigObject,iTween.Hash("x",2.22f,"y",0.3f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","step3","oncompletetarget",gameObject));
        // The 2.5 s tween is created and paused at once, so the rig moves only while
        // ResumeFirstStage has resumed it and until PauseFirstStage halts it; arriving at x 2.22
        // calls step3.
        iTween.Pause(FirstRigObject);
    }
    public void step3()
    {
        // Handing the camera and box back to s3 leaves them behind while the rig drives on.
        camera.transform.parent=GameObject.Find("s3").transform;
        FirstBoxObject.transform.parent=GameObject.Find("s3").transform;
        GameObject.Find("f1").GetComponent<ParticleSystem>().Play();
        // This 2 s leg is not paused when it is created, but PauseFirstStage can still halt it
        // until step4 sets firstStageDone.
        iTween.MoveTo(FirstRigObject,iTween.Hash("x",7.15f,"y",0.3f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","step4","oncompletetarget",gameObject));      
    }
    public void step4()
    {
         // From here on, PauseFirstStage does nothing, so the rig's exit cannot be halted.
         firstStageDone=1;
        GameObject.Find("m").GetComponent<AudioSource>().Play();
        iTween.Resume(WheelFront1);  
        iTween.Resume(WheelRear1);          
        iTween.MoveTo(FirstBoxObject,iTween.Hash("x",8.07f,"y",-4.42f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInBounce,"oncomplete","","oncompletetarget",gameObject));           
        iTween.MoveTo(FirstRigObject,iTween.Hash("x",13f,"y",0.3f,"time",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","step5","oncompletetarget",gameObject));
    }
    public void step5()
    {
        GameObject.Find("m").GetComponent<AudioSource>().Stop();
         // A zero-time move sends the used rig straight to x 43.
         iTween.MoveTo(FirstRigObject,iTween.Hash("x",43f,"y",0.3f,"time",0f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","ste","oncompletetarget",gameObject));
        // The g1 to g5 sprites are hidden with alpha 0 rather than disabled, so they stay in the
        // scene.
        GameObject.Find("g1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
        GameObject.Find("g2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
        GameObject.Find("g3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
        GameObject.Find("g4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
        GameObject.Find("g5").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
  
         WheelFront2.AddComponent<LoopRotate>();
        WheelRear2.AddComponent<LoopRotate>();
        // The second rig comes in with no delay and its box after 1.9 s, mirroring the first
        // stage; the box's arrival calls step6.
        iTween.MoveTo(SecondRigObject,iTween.Hash("x",7.16f,"y",-1.27f,"time",1f,"islocal",true,"delay",0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step","oncompletetarget",gameObject));
        iTween.MoveTo(SecondBoxObject,iTween.Hash("x",1.05f,"y",-2.31f,"time",1f,"islocal",true,"delay",1.9f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step6","oncompletetarget",gameObject));
     
    }
    public void step6()
    {
        iTween.Pause(WheelFront2);iTween.Pause(WheelRear2);
        camera.transform.parent=SecondRigObject.transform;
        SecondBoxObject.transform.parent=SecondRigObject.transform;
      // Uses the same create-then-pause pattern as step2, but drives toward negative x and is
      // gated by the second-stage methods.
      iTween.MoveTo(SecondRigObject,iTween.Hash("x",-2.22f,"y",-1.27f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","step7","oncompletetarget",gameObject));
      iTween.Pause(SecondRigObject);
    }
    public void step7()
    {
        camera.transform.parent=GameObject.Find("s3").transform;
       SecondBoxObject.transform.parent=GameObject.Find("s3").transform;
       // Unlike step3, this leg starts no particles; f2 is started only in step8.
       iTween.MoveTo(SecondRigObject,iTween.Hash("x",-4.84f,"y",-1.27f,"time",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","step8","oncompletetarget",gameObject));        
    }
    public void step8()
    {
        // Set before the box drops, so PauseSecondStage can no longer stop the rig.
        secondStageDone=1;
        GameObject.Find("f2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("m").GetComponent<AudioSource>().Play();
        iTween.Resume(WheelFront2);iTween.Resume(WheelRear2);
        iTween.MoveTo(SecondBoxObject,iTween.Hash("x",-8.33f,"y",-5.17f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.easeInBounce,"oncomplete","","oncompletetarget",gameObject));        
        iTween.MoveTo(SecondRigObject,iTween.Hash("x",-13f,"y",-1.27f,"time",1.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","step9","oncompletetarget",gameObject));
    }
    public void step9()
    {
        GameObject.Find("m").GetComponent<AudioSource>().Stop();
            // Parks the second rig at x -40 at once, then hides g6 to g10 and starts the end
            // effects.
            iTween.MoveTo(SecondRigObject,iTween.Hash("x",-40f,"y",-1.27f,"time",0f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
        GameObject.Find("g6").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
        GameObject.Find("g7").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
        GameObject.Find("g8").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
        GameObject.Find("g9").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
        GameObject.Find("g10").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
        GameObject.Find("g6").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
      	GameObject.Find("ends").GetComponent<AudioSource>().Play();
        GameObject.Find("end").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",-0.94f,"y",-2.09f,"time",2.1f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","","oncompletetarget",gameObject));
        iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.4f,"y",1.2f,"time",0.9f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
    }
   public void gonext()
   {
       GameObject.Find("click").GetComponent<AudioSource>().Play();
       Application.LoadLevel(5);
   }
    public void ResumeFirstStage()
    {
       // Plays m only when it is not already playing, so repeated resumes do not restart the sound
       // from the beginning.
       if(!GameObject.Find("m").GetComponent<AudioSource>().isPlaying)
        GameObject.Find("m").GetComponent<AudioSource>().Play();
        GameObject.Find("f1").GetComponent<ParticleSystem>().Play();
        // Resumes whatever iTween is on the rig, so this works for both the paused step2 leg and
        // the step3 leg.
        iTween.Resume(FirstRigObject);
        iTween.Resume(WheelFront1); iTween.Resume(WheelRear1);
    }
    public void PauseFirstStage()
    {
        // Ignored once firstStageDone is 1, which leaves the rig and wheels running to the end of
        // the stage.
        if(firstStageDone==0)
        {
        GameObject.Find("m").GetComponent<AudioSource>().Stop();
        GameObject.Find("f1").GetComponent<ParticleSystem>().Stop();
        iTween.Pause(WheelFront1);
        iTween.Pause(FirstRigObject);       
        iTween.Pause(WheelRear1);  
        }
    }
    /// <summary>
    /// The second-stage twin of ResumeFirstStage, covering f2, the second rig and its wheels.
    /// </summary>
    public void ResumeSecondStage()
    {
        if(!GameObject.Find("m").GetComponent<AudioSource>().isPlaying)
        GameObject.Find("m").GetComponent<AudioSource>().Play();
        GameObject.Find("f2").GetComponent<ParticleSystem>().Play();
        iTween.Resume(SecondRigObject);
        iTween.Resume(WheelFront2);iTween.Resume(WheelRear2);
    }
    public void PauseSecondStage()
    {
        // Ignored once step8 has set secondStageDone.
        if(secondStageDone==0)
        {
        GameObject.Find("f2").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("m").GetComponent<AudioSource>().Stop();
        iTween.Pause(WheelFront2);iTween.Pause(WheelRear2);
        iTween.Pause(SecondRigObject);           
        }
    }
    // Update is called once per frame
    void Update()
    {
    }
}
