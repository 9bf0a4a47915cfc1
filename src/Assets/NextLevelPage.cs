using UnityEngine;

public class NextLevelPage : MonoBehaviour {

    [Tooltip("Array containing the gameObjects that represent the level pages. Must not be empty!!!")]
    public GameObject[] levelPages;
    public GameObject nextButton;
    public GameObject previousButton;

    // Use this for initialization
    void Start () {
        // The shared page index is reset, so this scene always opens on page 0 wherever the index
        // was left.
        HelperScript.currentPage = 0; // always start from the first page

        if (levelPages.Length > 0)
        {
            for (int i = 0; i < levelPages.Length; i++)
            {
                // Exactly one page is active: the one whose index equals currentPage.
                if (i != HelperScript.currentPage) levelPages[i].SetActive(false);
                else levelPages[i].SetActive(true);

            }
        }
        else Debug.Log("levelPages[] array, of NextLevelPage.cs Script  cannot be empty");
    }
	
	// Update is called once per frame
	void Update () {

        // Hide buttons when appropriate - from home page is not not possible to go back to the previous page, and vice versa
        if (HelperScript.currentPage == 0) previousButton.SetActive(false);
        else previousButton.SetActive(true);
        // With a single page both buttons are hidden.
        if (HelperScript.currentPage == levelPages.Length - 1) nextButton.SetActive(false);
        else nextButton.SetActive(true);
    }

    void OnMouseDown()
    {
       
    }

  /// <summary>
  /// One script serves both buttons, told apart by GameObject name "nextPage" or "previousPage";
  /// any other name does nothing.
  /// </summary>
  void OnMouseUp()
  {
        if (levelPages.Length > 0)
        {
            // if the next button is pressed, display the next level page
            if (transform.name == "nextPage")
            {
                // The index stays within 0..Length-1 only because Update hides each button at its
                // end.
                HelperScript.currentPage++;
                for (int i = 0; i < levelPages.Length; i++)
                {
                    if (i != HelperScript.currentPage) levelPages[i].SetActive(false);
                    else levelPages[i].SetActive(true);
                }
            }
            // if the previous button is pressed, display the previous level page
            if (transform.name == "previousPage")
            {
                HelperScript.currentPage--;
                for (int i = 0; i < levelPages.Length; i++)
                {
                    if (i != HelperScript.currentPage) levelPages[i].SetActive(false);
                    else levelPages[i].SetActive(true);
                }
            }
        }
        else Debug.Log("levelPages[] array, of NextLevelPage.cs Script  cannot be empty");
    }
}
