using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// Has no behaviour; Start and Update are empty.
/// </summary>
public class TranslatorScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
