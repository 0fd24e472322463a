/*
 * Handles a menu's back actions: Escape scales the exit object up to full size with a bouncing
 * ease, Rate opens a store page, and Later or laterA wait one second, load LoadingScene, then set
 * LoadingScene.SceneNumber.
 */
using UnityEngine;
using System.Collections;

public class Back_Button : MonoBehaviour
{
    public int gotoscen;
    public GameObject exit;
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            iTween.ScaleTo(exit, iTween.Hash(new object[]
                { "x", 1f, "y", 1f, "z", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f }));
        }
    }

    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.zaltarex.sandwich.food.fever");
    }

    private IEnumerator LoadScenesss()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("LoadingScene");
        // The two paths differ only in this number: 12 here and 14 in LoadScenesssA.
        LoadingScene.SceneNumber = 12;
    }
    public void Later()
    {
        StartCoroutine(LoadScenesss());
    }

    public void laterA()
    {
        StartCoroutine(LoadScenesssA());
    }
    private IEnumerator LoadScenesssA()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("LoadingScene");
        LoadingScene.SceneNumber = 14;
    }
}
