using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Types the level card's title out letter by letter. Swipe1 starts AnimateText by name on the
/// card it moves to and stops it on the card it leaves.
/// </summary>
public class type : MonoBehaviour {
	public float letterPause = 0.1f;
	string message;

	void Start () {
		message = GetComponent<Text>().text;
	}

	IEnumerator AnimateText () {
		Text title = GetComponent<Text>();
		title.text = "";
		foreach (char letter in message) {
			title.text += letter;
			yield return new WaitForSeconds(letterPause);
		}
	}
}
