namespace BRITEVEX.Core.Unity
{
	using UnityEngine;

	public static class OnGUIUtils
	{
		/// <summary>
		/// Scales a rect given in screen fractions to pixels: (0.5, 0.25, 0.5, 0.5) on 1920x1080
		/// becomes (960, 270, 960, 540). Rect is a struct, so only the returned copy changes.
		/// </summary>
		public static Rect ConvertToScreenRect(this Rect _this)
		{
			float scaledScreenWidth = Screen.width;
			float scaledHeighgt = Screen.height;

			// Resize GUI
			_this.Set(
				_this.xMin * scaledScreenWidth,
				_this.yMin * scaledHeighgt,
				_this.width * scaledScreenWidth,
				_this.height * scaledHeighgt);
			return _this;
		}
	}
}
