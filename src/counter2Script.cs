/*
 * Builds a random dress-and-shoe order when the scene starts and shows it as the customer's
 * request. Awake picks a girl index. Depending on GameManager.Instance.shoesDress and its enable
 * flags, it plays a voice clip and slides one or both grids up, naming ParticleSystemPlay as each
 * slide's completion callback. Start then draws every random index, fills the tagged object arrays
 * and the colour table, enables the chosen sprites and copies them onto the load_ preview objects.
 * Three seconds later it stores the dress name and colour in GameManager.Instance, next to the
 * texture name saved earlier, while two blink coroutines keep restarting themselves.
 */
using UnityEngine;
using System.Collections;
using System;

public class counter2Script : MonoBehaviour {
    /// <summary>
    /// Index of the girl that Movegirls slides in, drawn in Awake.
    /// </summary>
    int girl;

    /// <summary>
    /// Only the array that matches the chosen dress is filled, in InitializeTextureArray; the
    /// others stay null.
    /// </summary>
    GameObject[] texture;
    GameObject[] texture2;
    GameObject[] texture3;
    GameObject[] texture4;
    GameObject[] texture5;
    /// <summary>
    /// Set in the Inspector. Slots 0 to 4 are activated for dress1 to dress5, so every slot that
    /// can be reached must be assigned.
    /// </summary>
    public GameObject[] dressTexture= new GameObject[5];

   /// <summary>
   /// One array per shoe name, shoes1 to shoes9. InitializeTexturesOfShoes fills only the one that
   /// matches top[tp].
   /// </summary>
   GameObject[] s1texture;
   GameObject[] s2texture;
   GameObject[] s3texture;
   GameObject[] s4texture;
   GameObject[] s5texture;
   GameObject[] s6texture;
   GameObject[] s7texture;
   GameObject[] s8texture;
   GameObject[] s9texture;


    /// <summary>
    /// Filled by FindGameObjectsWithTag. Each is indexed by a random value from GenerateRandoms, so
    /// each tagged set needs more objects than the highest index drawn for it.
    /// </summary>
    GameObject[] dresses;
	GameObject[] heel;
	GameObject[] top;
	GameObject[] flower;
	GameObject[] diamond;
	GameObject[] buckle;

	/// <summary>
	/// Indices into heel, top, flower, diamond and buckle.
	/// </summary>
	int hl;
	int tp;
	int fl;
	int dm;
	int bu;

    /// <summary>
    /// dres indexes dresses. clr and topclr index colors, for the dress tint and the top tint.
    /// </summary>
    int dres;
	int clr;
	int topclr;

	/// <summary>
	/// txtr (0 to 18) indexes the matching dress texture array. stexture (3 to 18) indexes the
	/// matching shoe texture array.
	/// </summary>
	int txtr;
	int stexture;

	/// <summary>
	/// Ten entries, filled by InitializeColorArray. Drawn colour indices run 0 to 8, except
	/// txtrclr, which can reach 9 after the clash step in GenerateRandoms.
	/// </summary>
	Color[] colors=new Color[10];
    
    /// <summary>
    /// Assigned in Start. ParticleSystemPlay makes its own local instance instead of using this
    /// field.
    /// </summary>
    Particle_System ps;

    public GameObject grid1Dress;
    public GameObject grid2Shoes;

    /// <summary>
    /// Colour index for the dress texture. GenerateRandoms keeps it different from clr.
    /// </summary>
    int txtrclr;
  private void  Enable(){

    }
	// Use this for initialization
	void  Awake () {

        // Random.Range with int arguments excludes the upper bound, so girl is 0, 1 or 2.
        girl = UnityEngine.Random.Range(0, 3);
        // Value 0 raises both grids and plays the combined prompt. Value 1 raises one grid, chosen
        // by dressEnable first and then shoesEnable. Any other value does nothing here.
        if (GameManager.Instance.shoesDress == 0) {
            GameObject.Find("Select the Shoes or Select the Dress").GetComponent<AudioSource>().Play();

            // Both moves take 3 s and each names ParticleSystemPlay as its completion callback, so
            // that method can run once per grid.
            iTween.MoveTo(GameObject.Find("grid"), iTween.Hash("y", 1, "easetype", "linear", "time", 3f, "OnComplete", "ParticleSystemPlay", "OnCompleteTarget", gameObject));
            iTween.MoveTo(GameObject.Find("grid (1)"), iTween.Hash("y", 1, "easetype", "linear", "time", 3f, "OnComplete", "ParticleSystemPlay", "OnCompleteTarget", gameObject));

                // Makes the dress5 and top objects clickable. ShowDress enables the same colliders
                // again later.
                GameObject.Find("dress5").GetComponent<BoxCollider>().enabled = true;

                GameObject.Find("top").GetComponent<BoxCollider>().enabled = true;
            

        } else if (GameManager.Instance.shoesDress == 1) {

            // With dressEnable set, only grid (1) rises with the shoes prompt. Otherwise
            // shoesEnable raises grid with the dress prompt.
            if (GameManager.Instance.dressEnable) {
                GameObject.Find("Select the Shoes").GetComponent<AudioSource>().Play();

                iTween.MoveTo(GameObject.Find("grid (1)"), iTween.Hash("y", 1, "easetype", "linear", "time", 3f, "OnComplete", "ParticleSystemPlay", "OnCompleteTarget", gameObject));
            } else if (GameManager.Instance.shoesEnable) {

                iTween.MoveTo(GameObject.Find("grid"), iTween.Hash("y", 1, "easetype", "linear", "time", 3f, "OnComplete", "ParticleSystemPlay", "OnCompleteTarget", gameObject));
                GameObject.Find("Select the Dress").GetComponent<AudioSource>().Play();
            }
        }
    }

    /// <summary>
    /// Hides the four close-ayes sprites for 1 s, shows them for 0.5 s, then restarts, giving a 1.5
    /// s cycle.
    /// </summary>
    IEnumerator  EyesClose(){
        GameObject.Find("close-ayes0").GetComponent<SpriteRenderer>().enabled=false;
        GameObject.Find("close-ayes1").GetComponent<SpriteRenderer>().enabled=false;
        GameObject.Find("close-ayes2").GetComponent<SpriteRenderer>().enabled=false;
        GameObject.Find("close-ayes3").GetComponent<SpriteRenderer>().enabled=false;

        yield return new WaitForSeconds(1f);
        GameObject.Find("close-ayes0").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("close-ayes1").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("close-ayes2").GetComponent<SpriteRenderer>().enabled=true;
        GameObject.Find("close-ayes3").GetComponent<SpriteRenderer>().enabled=true;

        yield return new WaitForSeconds(0.5f);

        // Starts a new coroutine by name instead of looping, so each cycle is a fresh coroutine;
        // StopCoroutine("EyesClose") stops only the one currently running.
        StartCoroutine("EyesClose");
    }

	/// <summary>
	/// Runs after Awake. As a coroutine it builds the whole order in its first frame, then waits 3
	/// s in total before hiding the callout and saving the order.
	/// </summary>
	IEnumerator Start()
    {

        // Fixes the camera's width-to-height ratio at 1.5, whatever the screen shape.
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
        Movegirls();
        StartCoroutine("EyesClose");
        // Every index used by the lookups below is drawn here, so this call must come first.
        GenerateRandoms();
        // dresses must be filled before InitializeTextureArray, which reads dresses[dres].
        InitializeDressArray();
        // Colours must be set before InitializeTextureArray and ShowDress read colors[txtrclr],
        // colors[clr] and colors[topclr]; until then every entry is the default all-zero colour.
        InitializeColorArray();
        InitializeTextureArray();
        // top must be filled here before InitializeTexturesOfShoes reads top[tp], and all five
        // arrays before ShowDress reads them.
        InitializeHeelTopBuckleFlowerDiamond();
		InitializeTexturesOfShoes();
        ShowDress();

            // Started with an IEnumerator rather than by name, so StopCoroutine("EyeClose") would
            // not stop it.
            StartCoroutine(EyeClose());

          ps=new Particle_System();

            // The callout hides at 2 s and the order is saved at 3 s.
            yield return new WaitForSeconds(2f);

            GameObject.Find("callout_text").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("end particle").GetComponent<ParticleSystem>().Stop();
            yield return new WaitForSeconds(1f);

            // The remembered order is the dress's object name and its colour;
            // GameManager.Instance.texture was already set in InitializeTextureArray.
            GameManager.Instance.dress = dresses[dres].transform.name;
            // Only the dress colour colors[clr] is stored; the texture tint colors[txtrclr] is not
            // saved here.
            GameManager.Instance.clr = colors[clr];
            print( "Dress = "+
           GameManager.Instance.dress + "\nColor is : " +
           GameManager.Instance.clr +
           "\nTexture is "+
             GameManager.Instance.texture
        );
    }


       /// <summary>
       /// Hides eye_close for 1 s, shows it for 1 s, then starts a fresh copy of itself, giving a 2
       /// s cycle.
       /// </summary>
       IEnumerator EyeClose(){

      GameObject.Find("eye_close").GetComponent<SpriteRenderer>().enabled=false;
        yield return new WaitForSeconds(1f);
      GameObject.Find("eye_close").GetComponent<SpriteRenderer>().enabled=true;
        yield return new WaitForSeconds(1f);

        StartCoroutine(EyeClose());
    }



	/// <summary>
	/// Matches the chosen top by name against shoes1 to shoes9. Because the name can equal only one
	/// string, at most one branch runs. That branch gathers its tagged textures, enables the one at
	/// stexture and copies its sprite onto load_txture. Since stexture reaches 18, each matching
	/// tag needs at least 19 objects. If no name matches, nothing changes.
	/// </summary>
	void InitializeTexturesOfShoes(){
		if(top[tp].transform.name=="shoes1"){
			s1texture=GameObject.FindGameObjectsWithTag ("s1texture");
			s1texture[stexture].GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("load_txture").GetComponent<SpriteRenderer> ().sprite =s1texture[stexture].GetComponent<SpriteRenderer>().sprite;
		}
		if(top[tp].transform.name=="shoes2"){
			s2texture=GameObject.FindGameObjectsWithTag ("s2texture");
			s2texture[stexture].GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("load_txture").GetComponent<SpriteRenderer> ().sprite =s2texture[stexture].GetComponent<SpriteRenderer>().sprite;
		}
		if(top[tp].transform.name=="shoes3"){
			s3texture=GameObject.FindGameObjectsWithTag ("s3texture");
			s3texture[stexture].GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("load_txture").GetComponent<SpriteRenderer> ().sprite =s3texture[stexture].GetComponent<SpriteRenderer>().sprite;
		}
		if(top[tp].transform.name=="shoes4"){
			s4texture=GameObject.FindGameObjectsWithTag ("s4texture");
			s4texture[stexture].GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("load_txture").GetComponent<SpriteRenderer> ().sprite =s4texture[stexture].GetComponent<SpriteRenderer>().sprite;
		}
		if(top[tp].transform.name=="shoes5"){
			s5texture=GameObject.FindGameObjectsWithTag ("s5texture");
			s5texture[stexture].GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("load_txture").GetComponent<SpriteRenderer> ().sprite =s5texture[stexture].GetComponent<SpriteRenderer>().sprite;
		}
		if(top[tp].transform.name=="shoes6"){
			s6texture=GameObject.FindGameObjectsWithTag ("s6texture");
			s6texture[stexture].GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("load_txture").GetComponent<SpriteRenderer> ().sprite =s6texture[stexture].GetComponent<SpriteRenderer>().sprite;
		}
		if(top[tp].transform.name=="shoes7"){
			s7texture=GameObject.FindGameObjectsWithTag ("s7texture");
			s7texture[stexture].GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("load_txture").GetComponent<SpriteRenderer> ().sprite =s7texture[stexture].GetComponent<SpriteRenderer>().sprite;
		}
		if(top[tp].transform.name=="shoes8"){
			s8texture=GameObject.FindGameObjectsWithTag ("s8texture");
			s8texture[stexture].GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("load_txture").GetComponent<SpriteRenderer> ().sprite =s8texture[stexture].GetComponent<SpriteRenderer>().sprite;
		}
		if(top[tp].transform.name=="shoes9"){
			s9texture=GameObject.FindGameObjectsWithTag ("s9texture");
			s9texture[stexture].GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find ("load_txture").GetComponent<SpriteRenderer> ().sprite =s9texture[stexture].GetComponent<SpriteRenderer>().sprite;
		}

	}
/// <summary>
/// Slides the chosen girl along x over 8 s. Invoke schedules StopGirl just after the move ends, at
/// 8.5 or 8.6 s.
/// </summary>
void Movegirls(){
    
        if(girl==0){
            iTween.MoveTo(GameObject.Find("girl (0)"), iTween.Hash("x",2, "easetype", "linear", "time", 8f, "OnComplte", "StopGirl", "OnCompleteTarget", gameObject));
            Invoke("StopGirl", 8.6f);
        }if(girl==1){
            iTween.MoveTo(GameObject.Find("girl (1)"), iTween.Hash("x",1.4, "easetype", "linear", "time", 8f, "OnComplte", "StopGirl", "OnCompleteTarget", gameObject));
            Invoke("StopGirl", 8.5f);
        }if(girl==2){
            iTween.MoveTo(GameObject.Find("girl (2)"), iTween.Hash("x",1.4, "easetype", "linear", "time", 8f, "OnComplte", "StopGirl", "OnCompleteTarget", gameObject));
            Invoke("StopGirl", 8.6f);
        }if(girl==3){
            iTween.MoveTo(GameObject.Find("girl (3)"), iTween.Hash("x",0, "easetype", "linear", "time", 8f, "OnComplte", "StopGirl", "OnCompleteTarget", gameObject));
            Invoke("StopGirl", 8.5f);
        }
    }
    /// <summary>
    /// Turns off the Animator on all four named girl objects, whichever one moved.
    /// </summary>
    void StopGirl(){
        GameObject.Find("girl1").GetComponent<Animator>().enabled=false;
        GameObject.Find("girl2").GetComponent<Animator>().enabled=false;
        GameObject.Find("girl3").GetComponent<Animator>().enabled=false;
        GameObject.Find("girl4").GetComponent<Animator>().enabled=false;
    }

    /// <summary>
    /// Int bounds exclude the upper value, so dres is 1 to 4 and dresses[0] is never picked.
    /// Likewise tp is 3 to 6 and stexture is 3 to 18.
    /// </summary>
    void GenerateRandoms()
    {

		dres = UnityEngine.Random.Range(1,5);
		clr  = UnityEngine.Random.Range(0,9);

        txtr = UnityEngine.Random.Range(0, 19);
        txtrclr  = UnityEngine.Random.Range(0,9);

		hl = UnityEngine.Random.Range(0,9);
		tp = UnityEngine.Random.Range(3, 7);
		fl = UnityEngine.Random.Range(0, 20);
		bu= UnityEngine.Random.Range(0,22);
		dm= UnityEngine.Random.Range(0,24);
		topclr  = UnityEngine.Random.Range(0,9);
		stexture = UnityEngine.Random.Range(3,19);
        // Moves a clashing texture colour to the next entry. For example, clr = txtrclr = 4 makes
        // txtrclr 5, and 8 becomes 9, which is still inside colors.
        if (clr == txtrclr)
        {
            print("SAme Color");
            if (txtrclr > 9)
            {
                txtrclr--;
            }
            else
            {
                txtrclr++;
            }

        }


    }

	/// <summary>
	/// Must run before InitializeTexturesOfShoes and ShowDress, which index these arrays with hl,
	/// tp, fl, dm and bu.
	/// </summary>
	void InitializeHeelTopBuckleFlowerDiamond(){
		heel=GameObject.FindGameObjectsWithTag ("heel");
		top=GameObject.FindGameObjectsWithTag ("TOP");
		flower=GameObject.FindGameObjectsWithTag ("flower");
		diamond=GameObject.FindGameObjectsWithTag ("diamond");
		buckle=GameObject.FindGameObjectsWithTag ("buckle");


	}


    /// <summary>
    /// Completion callback for the grid moves started in Awake. It makes a new Particle_System on
    /// each call.
    /// </summary>
    void ParticleSystemPlay()
    {

        Particle_System ps = new Particle_System();
        ps.PlayEndParticle();
    }




	/// <summary>
	/// Enables each picked sprite, tints the dress with colors[clr] and the top with
	/// colors[topclr], and copies each part's sprite to its load_ preview. Only load_top also takes
	/// the tint; the other previews keep their own colour.
	/// </summary>
	void ShowDress(){

       dresses[dres].GetComponent<SpriteRenderer>().enabled=true;
	   dresses[dres].GetComponent<SpriteRenderer>().color=colors[clr];
        GameObject.Find("dress5").GetComponent<BoxCollider>().enabled = true;

        heel[hl].GetComponent<SpriteRenderer>().enabled=true;

		diamond[dm].GetComponent<SpriteRenderer>().enabled=true;

		buckle[bu].GetComponent<SpriteRenderer>().enabled=true;

		flower[fl].GetComponent<SpriteRenderer>().enabled=true;


		top[tp].GetComponent<SpriteRenderer>().enabled=true;
		top[tp].GetComponent<SpriteRenderer>().color=colors[topclr];
        GameObject.Find("top").GetComponent<BoxCollider>().enabled = true;


		GameObject.Find ("load_heel").GetComponent<SpriteRenderer> ().sprite =heel[hl].GetComponent<SpriteRenderer>().sprite;
		GameObject.Find ("load_diamond").GetComponent<SpriteRenderer> ().sprite =diamond[dm].GetComponent<SpriteRenderer>().sprite;
		GameObject.Find ("load_buckle").GetComponent<SpriteRenderer> ().sprite =buckle[bu].GetComponent<SpriteRenderer>().sprite;
		GameObject.Find ("load_flower").GetComponent<SpriteRenderer> ().sprite =flower[fl].GetComponent<SpriteRenderer>().sprite;
		GameObject.Find ("load_top").GetComponent<SpriteRenderer> ().sprite =top[tp].GetComponent<SpriteRenderer>().sprite;
		GameObject.Find ("load_top").GetComponent<SpriteRenderer> ().color =colors[topclr];

	}


	void InitializeDressArray(){
	
		// dres can be 4, so at least five objects tagged dress are needed.
		dresses = GameObject.FindGameObjectsWithTag("dress");
	
	}
	/// <summary>
	/// Matches the chosen dress by name against dress1 to dress5. For the match it activates the
	/// dressTexture slot one below the name's number and gathers that dress's tagged textures. It
	/// then enables the one at txtr, records its name in GameManager and tints it with
	/// colors[txtrclr]. For example, dress3 activates dressTexture[2] and uses tag texture3. If no
	/// name matches, no texture is shown or recorded.
	/// </summary>
	void InitializeTextureArray(){
		if(dresses[dres].transform.name=="dress1"){
            dressTexture[0].SetActive(true);
			 texture = GameObject.FindGameObjectsWithTag("texture1");
			 GameObject.Find (texture [txtr].transform.name).GetComponent<SpriteRenderer> ().enabled = true;
            GameManager.Instance.texture= texture[txtr].transform.name;
            texture[txtr].GetComponent<SpriteRenderer>().color = colors[txtrclr];

		}
		if(dresses[dres].transform.name=="dress2"){
            dressTexture[1].SetActive(true);
            texture2 = GameObject.FindGameObjectsWithTag("texture2");
			GameObject.Find (texture2 [txtr].transform.name).GetComponent<SpriteRenderer> ().enabled = true;
            GameManager.Instance.texture = texture2[txtr].transform.name;
            texture2[txtr].GetComponent<SpriteRenderer>().color = colors[txtrclr];

		}
		if(dresses[dres].transform.name=="dress3"){
            dressTexture[2].SetActive(true);
            texture3 = GameObject.FindGameObjectsWithTag("texture3");
			GameObject.Find (texture3 [txtr].transform.name).GetComponent<SpriteRenderer> ().enabled = true;
            GameManager.Instance.texture = texture3[txtr].transform.name;
            texture3[txtr].GetComponent<SpriteRenderer>().color = colors[txtrclr];


        }
		if(dresses[dres].transform.name=="dress4"){
            dressTexture[3].SetActive(true);
            texture4 = GameObject.FindGameObjectsWithTag("texture4");
			GameObject.Find (texture4 [txtr].transform.name).GetComponent<SpriteRenderer> ().enabled = true;
            GameManager.Instance.texture = texture4[txtr].transform.name;
            texture4[txtr].GetComponent<SpriteRenderer>().color = colors[txtrclr];

        }
		if(dresses[dres].transform.name=="dress5"){
            dressTexture[4].SetActive(true);
            texture5 = GameObject.FindGameObjectsWithTag("texture5");
			GameObject.Find (texture5 [txtr].transform.name).GetComponent<SpriteRenderer> ().enabled = true;
            GameManager.Instance.texture = texture5[txtr].transform.name;
            texture5[txtr].GetComponent<SpriteRenderer>().color = colors[txtrclr];

        }

    }
	/// <summary>
	/// Entries 1 to 5 are Unity's built-in colours. The others are fully opaque Color32 values,
	/// since alpha is 0xff.
	/// </summary>
	void InitializeColorArray(){
	
            colors[0] = new Color32(0xE8, 0x00, 0xFE, 0xff);
            colors[1] = Color.blue;
            colors[2] = Color.green;
            colors[3] = Color.yellow;
            colors[4] = Color.red;
            colors[5] = Color.magenta;
            colors[6] = new Color32(0x8F, 0x00, 0xFE, 0xff);
            colors[7] = new Color32(0xA6, 0xFE, 0x00, 0xff);
            colors[8] = new Color32(0x00, 0xC9, 0xFE, 0xff);
            colors[9] = new Color32(0xFE, 0x96, 0x00, 0xff);
       
    }
}
