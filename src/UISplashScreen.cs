/*
 * Shows the splash for two seconds, then loads scene index 1 through a coroutine started in Start.
 */
using UnityEngine;
using System.Collections;

public class UISplashScreen : MonoBehaviour
{
	void Awake()
	{
	}
    void Start()
    {
        StartCoroutine(NextScene(2.0f));
    }

    void Update()
    {
    }

    IEnumerator NextScene(float waitTime)
    {
        Debug.Log("I am in this method");
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel(1);
    }
}
