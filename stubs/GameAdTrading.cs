// Stand-in for the ad network's client (GameAdTrading): an ad space that the game places on the
// screen. There is no ad network here, so it never has ad content.
using UnityEngine;

namespace GameAdTrading
{
	public enum AdEnvironment
	{
		Share
	}

	public enum AdFormat
	{
		Landscape
	}

	public class AdSpaceGUIComponent : MonoBehaviour
	{
		public AdEnvironment AdSpaceEnvironment;
		public AdFormat AdSpaceFormat;
		public Texture texture;
		public bool Initialize;

		public AdSpaceGUIComponent GetAdSpace
		{
			get { return this; }
		}

		/// <summary>
		/// A Landscape ad, 480 x 320, at the transform's position in normalised screen units.
		/// </summary>
		public Rect GetGUIScreenRect()
		{
			Vector3 position = transform.position;
			return new Rect(position.x * Screen.width, position.y * Screen.height, 480f, 320f);
		}

		public bool HasAdContent()
		{
			return false;
		}
	}
}
