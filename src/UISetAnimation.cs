/*
 * Cycles a series of UI sets in a loop. Each step shows the current set with the animSet
 * controller, hides every other layer, and fades the previous set after a quarter second. It then
 * deactivates all other sets and waits one to four seconds before moving to the next index,
 * wrapping to zero. Start launches the first cycle, and each cycle starts the next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UISetAnimation : MonoBehaviour {
	public GameObject[] setObj;
	public GameObject[] setLayer;
	public GameObject _parents;

	private int currentSet;
	int oldSet = -1;
	public RuntimeAnimatorController animSet;
	public RuntimeAnimatorController alfaanim;
	public RuntimeAnimatorController fullAlpha;
	public UISetAnimation (){}
	// Use this for initialization
	void Start(){
		
		StartCoroutine(showCurrentSet());
	}

	IEnumerator showCurrentSet(){		
		
		setObj[currentSet].SetActive (true);
		setObj[currentSet].GetComponent<Animator>().runtimeAnimatorController = animSet;
		if(setObj[currentSet].GetComponent<uisetObjects>()){
		setObj[currentSet].GetComponent<uisetObjects>().setAnimationToAllObj(fullAlpha);
		}
		setLayer [currentSet].SetActive (true);			
		// Detaching and reattaching makes the set the last child of _parents, so in UI draw order
		// it sits above the outgoing set.
		setObj[currentSet].transform.parent = null;
		setObj[currentSet].transform.parent = _parents.transform;
		for(int i=0;i<setLayer.Length;i++){
			if (i != currentSet) {
				setLayer [i].SetActive (false);
			}
		}

		yield return new WaitForSeconds (0.25f);


		if(oldSet != -1){
		setObj[oldSet].GetComponent<Animator>().runtimeAnimatorController = alfaanim;
		if(setObj[oldSet].GetComponent<uisetObjects>()){
		setObj[oldSet].GetComponent<uisetObjects>().setAnimationToAllObj(alfaanim);
		}
		}

		yield return new WaitForSeconds (0.55f);

		for(int i=0;i<setObj.Length;i++){
		  if(i !=currentSet){
			setObj[i].SetActive(false);			
		  }
		}

		// Random.Range with ints excludes the maximum, so the pause is 1.00 to 3.99 seconds.
		yield return new WaitForSeconds (Random.Range(100,400)/100f);
		oldSet = currentSet;
		currentSet++;
		if (currentSet >= setObj.Length) {
			currentSet = 0;
		}
		StartCoroutine (showCurrentSet ());


	}




}
