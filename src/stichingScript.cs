/*
 * Shows the dress chosen in GameManager.Instance.dress in GameManager's colour and copies its
 * sprite to "load_dres". It then tweens the dress into place, and the tween's OnComplete calls
 * EnableDots, which shows the matching dot set. Each trigger hit counts one dot. When the count
 * reaches the dress's threshold, MoveDressToSide runs once, guarded by finished. It moves the
 * needle, machine and dress, plays a sound and particles, and reveals the grid and texture button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class stichingScript : MonoBehaviour
{

    /// <summary>
    /// Assigned in Start and used only by MoveDressToSide to play the end particle.
    /// </summary>
    public Particle_System obj;
    /// <summary>
    /// Trigger hits so far; OnTriggerEnter compares it with the per-dress thresholds.
    /// </summary>
    int counter;
    /// <summary>
    /// Set on the first MoveDressToSide call so that later threshold hits do nothing.
    /// </summary>
    bool finished;
    /// <summary>
    /// Slot 0 to 4 belongs to dress1 to dress5 in EnableDots.
    /// </summary>
    public GameObject[] dots = new GameObject[5]; 
    // Use this for initialization
    void Awake()
    {
        // The aspect is fixed at 3:2 whatever the screen shape.
        Camera.main.aspect = 1.5f;
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.Top_Center);
        print("Dress is " + GameManager.Instance.dress); 
        // The dress name must match an active object in the scene, or Find returns null and the
        // following GetComponent call throws.
        GameObject.Find(GameManager.Instance.dress).GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("load_dres").GetComponent<SpriteRenderer>().sprite = GameObject.Find(GameManager.Instance.dress).GetComponent<SpriteRenderer>().sprite;
        GameObject.Find("load_dres").GetComponent<SpriteRenderer>().color = GameManager.Instance.clr;

        GameObject.Find(GameManager.Instance.dress).GetComponent<SpriteRenderer>().color = GameManager.Instance.clr;
        // Targets differ per dress: dress1 goes to (0,-1), dress2 and dress4 move only on x, and
        // dress3 and dress5 move only on y. Speed 2 means a dress 4 units away arrives in 2 s. Any
        // other name starts no tween, so EnableDots is never called.
        if (GameManager.Instance.dress == "dress1")
        {
            iTween.MoveTo(GameObject.Find("dress1"), iTween.Hash("x", 0, "y", -1, "speed", 2f, "easetype", "linear",
                "OnComplete", "EnableDots", "OnCompleteTarget", this.gameObject));
        }
        if (GameManager.Instance.dress == "dress2")
        {
            iTween.MoveTo(GameObject.Find("dress2"), iTween.Hash("x", 0, "speed", 2f, "easetype", "linear",
                "OnComplete", "EnableDots", "OnCompleteTarget", this.gameObject));
        }
        if (GameManager.Instance.dress == "dress3")
        {
            iTween.MoveTo(GameObject.Find("dress3"), iTween.Hash("y", -1, "speed", 2f, "easetype", "linear",
                "OnComplete", "EnableDots", "OnCompleteTarget", this.gameObject));
        }
        if (GameManager.Instance.dress == "dress4")
        {
            iTween.MoveTo(GameObject.Find("dress4"), iTween.Hash("x", 0, "speed", 2f, "easetype", "linear",
                "OnComplete", "EnableDots", "OnCompleteTarget", this.gameObject));
        }
        if (GameManager.Instance.dress == "dress5")
        {
            iTween.MoveTo(GameObject.Find("dress5"), iTween.Hash("y", -1, "speed", 2f, "easetype", "linear",
                "OnComplete", "EnableDots", "OnCompleteTarget", this.gameObject));
        }
    }
    /// <summary>
    /// Runs as the tween's OnComplete, so dots appear only after the dress has stopped. It
    /// activates at most one set.
    /// </summary>
    void EnableDots()
    {
        if (GameManager.Instance.dress == "dress1")
        {
            dots[0].SetActive(true);
        }
        if (GameManager.Instance.dress == "dress2")
        {
            dots[1].SetActive(true);
        }
        if (GameManager.Instance.dress == "dress3")
        {
            dots[2].SetActive(true);
        }
        if (GameManager.Instance.dress == "dress4")
        {
            dots[3].SetActive(true);
        }
        if (GameManager.Instance.dress == "dress5")
        {
            dots[4].SetActive(true);
        }
        
    }
    /// <summary>
    /// Unity runs this after Awake; the callout is hidden 2 s after the scene starts.
    /// </summary>
    IEnumerator Start()
    {
        
        obj = new Particle_System();
      
        yield return new WaitForSeconds(2f);
        GameObject.Find("callout_text").GetComponent<SpriteRenderer>().enabled = false;
    }
    /// <summary>
    /// Each hit disables the dot's BoxCollider so the same dot cannot be counted twice. The dot is
    /// found by its own name, and its sprite is then shown as stitched.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider coll)
    {
        counter++;
        print("collide " + coll);
        GameObject.Find(coll.transform.name).GetComponent<BoxCollider>().enabled = false;
        GameObject.Find(coll.gameObject.transform.name).GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.1f);
        // Thresholds are the dot counts per dress. The check is ">=" and each hit runs after a
        // short wait, so a later trigger can pass it again; MoveDressToSide finishes only once.
        if (counter >= 122 && GameManager.Instance.dress == "dress1")
        {
            MoveDressToSide();
            GameObject.Find("sewing machine").GetComponent<AudioSource>().Stop();
        }
        if (counter >= 131 && GameManager.Instance.dress == "dress2")
        {
            MoveDressToSide();
            GameObject.Find("sewing machine").GetComponent<AudioSource>().Stop();
        }
        if (counter >= 131 && GameManager.Instance.dress == "dress3")
        {
            MoveDressToSide();
            GameObject.Find("sewing machine").GetComponent<AudioSource>().Stop();
        }
        if (counter >= 171 && GameManager.Instance.dress == "dress4")
        {
            MoveDressToSide();
            GameObject.Find("sewing machine").GetComponent<AudioSource>().Stop();
        }
        if (counter >= 136 && GameManager.Instance.dress == "dress5")
        {
            MoveDressToSide();
            GameObject.Find("sewing machine").GetComponent<AudioSource>().Stop();
        }
        
    }
    /// <summary>
    /// The ordering guard comes first because several triggers past the threshold each call this.
    /// </summary>
    void MoveDressToSide()
    {
        if (finished)
            return;
        finished = true;
        iTween.MoveTo(GameObject.Find("needle"), iTween.Hash("y", -0.2, "easetype", "linear", "time", 0.5f));
        // Removing the Drag component stops the player from moving the dress during the exit
        // tween.
        Destroy(GameObject.Find(GameManager.Instance.dress).GetComponent<Drag>());
        iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("y", 1.33, "easetype", "linear", "time", 0.1f));
        print("dress is Moving to Side");
        // The move to (-2.94,-0.1) and the turn to -90° on z both take 2 s, so the dress slides
        // and rotates together.
        iTween.MoveTo(GameObject.Find(GameManager.Instance.dress), iTween.Hash("x", -2.94, "y", -0.1, "easetype", "linear", "time", 2f));
        iTween.RotateTo(GameObject.Find(GameManager.Instance.dress), iTween.Hash("z", -90, "easetype", "linear", "time", 2f));
        GameObject.Find(GameManager.Instance.dress).GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Fantastic job (1)").GetComponent<AudioSource>().Play();
        obj.PlayEndParticle();
        ShowGrid();
    }
    void ShowGrid()
    {
        // With pingpong looping, the button keeps growing to 1.2 and shrinking back, drawing
        // attention to it.
        iTween.ScaleTo(GameObject.Find("button_txtr"), iTween.Hash("x", 1.2, "y", 1.2, "speed", 1f, "looptype", "pingpong"));
        GameObject.Find("inner-grid").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("button_txtr").GetComponent<SpriteRenderer>().enabled = true;
        // Enabling the collider last makes the texture button clickable only once it is visible.
        GameObject.Find("button_txtr").GetComponent<BoxCollider>().enabled = true;
    }
}
