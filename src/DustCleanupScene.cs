/*
 * Runs a dust-cleaning scene as a chain of iTween moves. Each move names its next step as an
 * oncomplete string sent to this object, so renaming step1, step01, step2 or step3 silently breaks
 * the chain. Start pans the camera in, step1 drops in the start button and step01 makes it
 * pressable. The press brings in the machine, and step2 makes it draggable. Update then polls how
 * many dusts have shrunk to drive the camera pan and the finish, sharing
 * GameManager.Instance.pslected with s2_drag.
 */
using UnityEngine;

public class DustCleanupScene : MonoBehaviour
{
    public GameObject camera;
    public GameObject StartButton;
    public GameObject machine;
    /// <summary>
    /// Each flag lets its Update branch fire only once; Start sets both to true.
    /// </summary>
    bool panPending,finishPending;
    void Start()
    {
        finishPending=true;
        panPending=true;
        GameObject.Find("ww").GetComponent<AudioSource>().Play();
        // The button stays inert until step01, so a tap during the intro pan or the button's
        // flight cannot bring the machine in early.
        StartButton.GetComponent<tk2dButton>().enabled=false;
        iTween.MoveTo(camera,iTween.Hash("x",-4.37f,"y",0.0f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",gameObject));
    }
    public void step1()
    {
        GameObject.Find("ww").GetComponent<AudioSource>().Stop();
        iTween.MoveTo(StartButton,iTween.Hash("x",-8.09f,"y",0.91f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step01","oncompletetarget",gameObject));
    }
    public void step01()
    {
        StartButton.GetComponent<tk2dButton>().enabled=true;
        StartButton.AddComponent<ScaleBtnEffect>();
    }
    public void OnButtonPressed()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        iTween.MoveTo(StartButton,iTween.Hash("x",-12f,"y",0.91f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInElastic,"oncomplete","step","oncompletetarget",gameObject));
        iTween.MoveTo(machine,iTween.Hash("x",-2.44f,"y",-0.06f,"time",1f,"islocal",true,"delay",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","step2","oncompletetarget",gameObject));
    }
    public void step2()
    {
        machine.AddComponent<ButtonEffect>();
        machine.AddComponent<s2_drag>();
        // Only objects tagged dusts when step2 runs get the effect; the dusts are looked up by tag
        // again each time they are counted.
        GameObject[] dusts = GameObject.FindGameObjectsWithTag ("dusts");
 
        foreach(GameObject dust in dusts){
        dust.AddComponent<ButtonEffect>();
        }
    }
    public void step3()
    {
        GameObject.Find("ends").GetComponent<AudioSource>().Play();
        GameObject.Find("end").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",6.1f,"y",-1.7f,"time",2.1f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","","oncompletetarget",gameObject));
        iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.4f,"y",1.2f,"time",0.9f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
    }
    public int CountCleanedDusts()
    {
     int cleaned=0;
        GameObject[] dusts = GameObject.FindGameObjectsWithTag ("dusts");
 
        foreach(GameObject dust in dusts){
            // A dust counts once s2_col's ScaleTo has taken its x scale under 0.2, and it is made
            // fully transparent on every count, not just the first.
            if(dust.transform.localScale.x<0.2)
            {
                dust.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,0.0f);
                cleaned++;
            }
        }

        return cleaned;
    }
    public void gonext()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
      Application.LoadLevel(3);
    }
    void Update()
    {
        // CountCleanedDusts runs on every frame until each flag clears. With 4 cleaned, the camera
        // pans right and pslected becomes 1, which makes s2_drag return the machine to a fixed
        // point after each drag. At exactly 10, the drag component is removed and the machine
        // leaves before step3.
        if(panPending && CountCleanedDusts()==4)
        {
            panPending=false;
            GameManager.Instance.pslected=1;
            iTween.MoveTo(camera,iTween.Hash("x",2.85f,"y",0.0f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
        }
        if(finishPending && CountCleanedDusts()==10)
        {
        finishPending=false;
        GameManager.Instance.pslected=0;
        Destroy(machine.GetComponent<s2_drag>());
        iTween.MoveTo(machine,iTween.Hash("x",13f,"y",-0.06f,"time",1f,"islocal",true,"delay",1f,"easetype",iTween.EaseType.easeInElastic,"oncomplete","step3","oncompletetarget",gameObject));           
        }
    }
}
