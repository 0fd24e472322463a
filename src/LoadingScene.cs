using System.Collections;
using UnityEngine;

/// <summary>
/// The loading scene's script. Callers set SceneNumber, then load "LoadingScene"; once the
/// loading screen has shown, this loads scene SceneNumber.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(SceneNumber);
    }
}
