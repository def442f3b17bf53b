/*
 * Each time the object is enabled, it hides itself again two seconds later.
 */
using UnityEngine;
using System.Collections;

public class EnablePower : MonoBehaviour {

    void OnEnable () {
        StartCoroutine("disable");
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator disable()
    {
        yield return new WaitForSeconds(2f); 
        gameObject.SetActive(false);
    }
}
