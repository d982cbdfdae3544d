using UnityEngine;

public class Loading_Screen : MonoBehaviour 
{
	public Texture Background;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	/// <summary>
	/// Draws the background stretched to the whole screen, ignoring the image's aspect ratio.
	/// </summary>
	void OnGUI()
{
		GUI.DrawTexture (new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),Background);
}
}
