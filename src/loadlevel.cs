/*
 * On start, asynchronously loads the scene at build index 1.
 */
using UnityEngine;
using System.Collections;

public class loadlevel : MonoBehaviour 
{
	IEnumerator Start (){
		yield return Application.LoadLevelAsync(1);
	}
}
