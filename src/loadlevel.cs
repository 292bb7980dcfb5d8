using UnityEngine;
using System.Collections;

public class loadlevel : MonoBehaviour 
{
	/// <summary>
	/// Loads the scene at build index 1 asynchronously; the coroutine ends once loading is done.
	/// </summary>
	IEnumerator Start (){
		AsyncOperation async = Application.LoadLevelAsync(1);
		yield return async;
	}
}
