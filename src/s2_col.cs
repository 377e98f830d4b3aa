/*
 * Shrinks dust while the machine's collider passes over it: only an object named mcollider reacts,
 * and only to colliders tagged dusts. Entering starts a 1.5 s scale to zero and the dry sound.
 * Leaving stops the scale tween, so a dust stays partly shrunk until it is touched again.
 */
using UnityEngine;

public class s2_col : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }
    void OnTriggerExit(Collider other)
       {
        if(this.gameObject.name=="mcollider" && other.gameObject.tag=="dusts")
        {
        iTween.Stop(GameObject.Find(other.name));
        GameObject.Find("dry").GetComponent<AudioSource>().Stop();

        }
       }
  void OnTriggerStay(Collider other)
       {

        
       }
    void OnTriggerEnter(Collider other)
       {
       if(this.gameObject.name=="mcollider" && other.gameObject.tag=="dusts")
        {
           
            // Dust at 0.15 or below is not rescaled; DustCleanupScene already counts anything
            // under 0.2 as cleaned.
            if(other.transform.localScale.x>0.15)
            {
                if(!GameObject.Find("dry").GetComponent<AudioSource>().isPlaying)
                {
                GameObject.Find("dry").GetComponent<AudioSource>().Play();
                }
            iTween.ScaleTo(GameObject.Find(other.name),iTween.Hash("x",0f,"y",0f,"time",1.5f,"easetype",iTween.EaseType.linear,"oncomplete","step","oncompletetarget",gameObject));

        }
        }
       
       }
    // Update is called once per frame
    void Update()
    {
    }
}
