using System;
using UnityEngine;

/// <summary>
/// A store button of the branding bar; hidden ones are not drawn.
/// </summary>
[Serializable]
public class ShopButton
{
	public Texture buttonTex;
	public string buttonURL;
	public bool showButton;

	public ShopButton(Texture buttonTex, string buttonURL, bool showButton)
	{
		this.buttonTex = buttonTex;
		this.buttonURL = buttonURL;
		this.showButton = showButton;
	}
}
