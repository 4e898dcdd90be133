using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Between two scenes: waits one second, then loads the scene whose build index is SceneNumber.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	IEnumerator Start () {
		yield return new WaitForSeconds (1.0f);
		SceneManager.LoadScene (SceneNumber);
	}
}
