/*
 * Drives one menu gem icon that starts semi-transparent. When its gem flag is set and HelperScript
 * reports that gem collected, the icon turns opaque and pops to 0.8 scale, then about a second
 * later it settles at 0.6 with a particle burst and a sound. Each colour repeats the same pair of
 * steps: a detection block that fires once and a delayed effect block, joined by its ScaledUp flag
 * and the shared timer. Update runs the effect blocks before the detection blocks, so the frame
 * that detects a collection does not yet advance the timer.
 */
using UnityEngine;

public class GUIgemsScript : MonoBehaviour {

    public bool pinkGem;
    public bool greenGem;
    public bool blueGem;
    public bool aquaGem;
    public bool goldGem;
    public bool orangeGem;

    /// <summary>
    /// Played at volume scale 1.5 when the gem settles into its socket.
    /// </summary>
    public AudioClip gemToSocket;

    /// <summary>
    /// Set once the gem has been shown as collected, so each detection block runs at most once per
    /// component instance.
    /// </summary>
    bool pinkGemAlreadySet;
    bool greenGemAlreadySet;
    bool blueGemAlreadySet;
    bool aquaGemAlreadySet;
    bool goldGemAlreadySet;
    bool orangeGemAlreadySet;

    /// <summary>
    /// True between the pop to 0.8 and the settle to 0.6, and it gates both the timer and the
    /// effect.
    /// </summary>
    bool pinkGemScaledUp;
    bool greenGemScaledUp;
    bool blueGemScaledUp;
    bool aquaGemScaledUp;
    bool goldGemScaledUp;
    bool orangeGemScaledUp;

    SpriteRenderer gemsSpriteRenderer;
    /// <summary>
    /// Seconds since the pop. All six colours share it, and each colour whose ScaledUp flag is true
    /// adds deltaTime to it every frame.
    /// </summary>
    float timer;

    void Start() {
        gemsSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>(); // init renderer
        // Alpha 0.4 marks a gem not yet collected, and the opaque white set later shows the
        // sprite's own colours.
        gemsSpriteRenderer.color = new Color(1f, 1f, 1f, 0.4f); // make the UI gems transparent(at menu)

        pinkGemAlreadySet = false;
        greenGemAlreadySet = false;
        blueGemAlreadySet = false;
        aquaGemAlreadySet = false;
        goldGemAlreadySet = false;
        orangeGemAlreadySet = false;

    }
	void Update () {

        // set the UI gems as closed/opened
        if (pinkGemScaledUp == true && timer <= 1f) timer += Time.deltaTime;
        else if (pinkGemScaledUp == true && timer > 0.5f) {
            this.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
            // Loads the particle prefab by name from a Resources folder and places it at the gem's
            // x and y.
            GameObject socketPS = (GameObject)Instantiate(Resources.Load("Pink_S"));
            socketPS.transform.position = new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y);
            socketPS.GetComponent<ParticleSystem>().Play();
            GetComponent<AudioSource>().PlayOneShot(gemToSocket, 1.5f);
            // Clearing the flag and the timer ends the effect, so it plays only once.
            pinkGemScaledUp = false;
            timer = 0f;
        }
        if (blueGemScaledUp == true && timer <= 1f) timer += Time.deltaTime;
        else if (blueGemScaledUp == true && timer > 0.5f) {
            this.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
            GameObject socketPS = (GameObject)Instantiate(Resources.Load("Blue_S"));
            socketPS.transform.position = new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y);
            socketPS.GetComponent<ParticleSystem>().Play();
            GetComponent<AudioSource>().PlayOneShot(gemToSocket, 1.5f);
            blueGemScaledUp = false;
            timer = 0f;
        }
        if (greenGemScaledUp == true && timer <= 1f) timer += Time.deltaTime;
        else if (greenGemScaledUp == true && timer > 0.5f) {
            this.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
            GameObject socketPS = (GameObject)Instantiate(Resources.Load("Green_S"));
            socketPS.transform.position = new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y);
            socketPS.GetComponent<ParticleSystem>().Play();
            GetComponent<AudioSource>().PlayOneShot(gemToSocket, 1.5f);
            greenGemScaledUp = false;
            timer = 0f;
        }
        if (aquaGemScaledUp == true && timer <= 1f) timer += Time.deltaTime;
        else if (aquaGemScaledUp == true && timer > 0.5f) {
            this.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
            GameObject socketPS = (GameObject)Instantiate(Resources.Load("Aqua_S"));
            socketPS.transform.position = new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y);
            socketPS.GetComponent<ParticleSystem>().Play();
            GetComponent<AudioSource>().PlayOneShot(gemToSocket, 1.5f);
            aquaGemScaledUp = false;
            timer = 0f;
        }
        if (goldGemScaledUp == true && timer <= 1f) timer += Time.deltaTime;
        else if (goldGemScaledUp == true && timer > 0.5f) {
            this.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
            GameObject socketPS = (GameObject)Instantiate(Resources.Load("Gold_S"));
            socketPS.transform.position = new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y);
            socketPS.GetComponent<ParticleSystem>().Play();
            GetComponent<AudioSource>().PlayOneShot(gemToSocket, 1.5f);
            goldGemScaledUp = false;
            timer = 0f;
        }
        if (orangeGemScaledUp == true && timer <= 1f) timer += Time.deltaTime;
        else if (orangeGemScaledUp == true && timer > 0.5f) {
            this.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
            // The orange gem uses the prefab named Red_S.
            GameObject socketPS = (GameObject)Instantiate(Resources.Load("Red_S"));
            socketPS.transform.position = new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y);
            socketPS.GetComponent<ParticleSystem>().Play();
            GetComponent<AudioSource>().PlayOneShot(gemToSocket, 1.5f);
            orangeGemScaledUp = false;
            timer = 0f;
        }

        // Needs both this icon's pinkGem flag and the collected state read from HelperScript. The
        // other five blocks repeat this check for their own colours.
        if (pinkGem == true && HelperScript.collectedPinkGem == true && pinkGemAlreadySet == false) {
            gemsSpriteRenderer.color = new Color(1f, 1f, 1f, 1f);
            // 0.8 is the popped size, and the effect block later shrinks it to 0.6.
            this.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            pinkGemScaledUp = true;
            pinkGemAlreadySet = true;
        }
        if (blueGem == true && HelperScript.collectedBlueGem == true && blueGemAlreadySet == false) {
            gemsSpriteRenderer.color = new Color(1f, 1f, 1f, 1f);
            this.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            blueGemScaledUp = true;
            blueGemAlreadySet = true;
        }
        if (greenGem == true && HelperScript.collectedGreenGem == true && greenGemAlreadySet == false) {
            gemsSpriteRenderer.color = new Color(1f, 1f, 1f, 1f);
            this.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            greenGemScaledUp = true;
            greenGemAlreadySet = true;
        }
        if (aquaGem == true && HelperScript.collectedAquaGem == true && aquaGemAlreadySet == false) {
            gemsSpriteRenderer.color = new Color(1f, 1f, 1f, 1f);
            this.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            aquaGemScaledUp = true;
            aquaGemAlreadySet = true;
        }
        if (goldGem == true && HelperScript.collectedGoldGem == true && goldGemAlreadySet == false) {
            gemsSpriteRenderer.color = new Color(1f, 1f, 1f, 1f);
            this.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            goldGemScaledUp = true;
            goldGemAlreadySet = true;
        }
        if (orangeGem == true && HelperScript.collectedOrangeGem == true && orangeGemAlreadySet == false) {
            gemsSpriteRenderer.color = new Color(1f, 1f, 1f, 1f);
            this.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
            orangeGemScaledUp = true;
            orangeGemAlreadySet = true;
        }
    }
}
