/*
 * Drives a level picker that shows one entry of levelArray at a time, tracked by levelNo. Start
 * may jump to a saved level, then reads the unlocked count from PlayerPrefs. Forward and previous
 * clicks swap the visible entry and show either the play button or the lock image. Playing saves
 * the chosen index before loading scene 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILevelSelection : MonoBehaviour
{
    public GameObject levelsSelection,mainMenu;

    public GameObject forwardButton, previousButton, loadingScreen;

    public GameObject[] levelArray;

    public int totalLevels;

    public GameObject PlayButton,LockImage;
    public bool isLevelClicked;

    int unLockedLevels, levelNo;

    void OnEnable()
    {
        PlayerPrefs.SetInt("pannelmanage", 0);
    }

    void Start()
    {     
        levelNo = 0;
		// When another scene has set the onnext flag, the picker opens at its saved level;
		// opennext clears the flag so this happens once.
		if(PlayerPrefs.GetInt("onnext",0)==1)
		{
			opennext();
		}
        unLockedLevels = PlayerPrefs.GetInt("locklevel");
        Debug.Log(unLockedLevels);
    }
	public void opennext()
	{
		levelNo=PlayerPrefs.GetInt("nextlevel",0);
		Debug.Log("opennext   :  "+levelNo);
		PlayerPrefs.SetInt("onnext",0);
		// Index 0 is the entry shown by default, so it is hidden before the saved entry is shown.
		levelArray[0].SetActive(false);
			levelArray[PlayerPrefs.GetInt("nextlevel",0)].SetActive (true);
	}

    void Update()
    {
        // levelNo runs from 0 to 9, so levelArray needs at least ten entries.
        if (levelNo >= 9)
            forwardButton.SetActive(false);
        else
            forwardButton.SetActive(true);
        if (levelNo <= 0)
            previousButton.SetActive(false);
        else
            previousButton.SetActive(true);
    }

    public void OnNextClick()
    {
        isLevelClicked = false;
        PlayerPrefs.SetInt("newlevel", levelNo);
        loadingScreen.SetActive(true);
        Application.LoadLevel(2);
    }

    public void OnForwardClick()
    {
        if (levelNo < 9)
        {
            levelArray[levelNo].SetActive(false);
            levelNo += 1;
            levelArray[levelNo].SetActive(true);

            // A level is playable when its index is at most the unlocked count: with locklevel 2,
            // levels 0 to 2 show Play and level 3 onward shows the lock.
            if (levelNo <= unLockedLevels)
            {
                PlayButton.SetActive(true);
                LockImage.SetActive(false);
            }
            else
            {
                LockImage.SetActive(true);
                PlayButton.SetActive(false);
            }
        }
    }

    public void OnPreviousClick()
    {
        if (levelNo > 0)
        {
            levelArray[levelNo].SetActive(false);

            levelNo -= 1;
            levelArray[levelNo].SetActive(true);

            if (levelNo <= unLockedLevels)
            {
                PlayButton.SetActive(true);
                LockImage.SetActive(false);
            }
            else
            {
                LockImage.SetActive(true);
                PlayButton.SetActive(false);
            }
        }
    }

    int oldLevel=-1;

    public void onBack()
    {
        mainMenu.SetActive(true);
        levelArray[levelNo].SetActive(false);
        levelArray[0].SetActive(true);
        levelNo = 0;
        PlayButton.SetActive(true);
        LockImage.SetActive(false);
        levelsSelection.SetActive(false);
    }
}
