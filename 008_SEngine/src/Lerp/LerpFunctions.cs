using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#if !__IOS__
using Microsoft.Xna.Framework.Input.Touch;
#endif
using System;
using System.Linq;
using SEngine.Content;

namespace SEngine.Lerp
{
	/// <summary>
	/// Type of curve to use whe using Sin to calculate curve up to Pi Over 2. 
	/// Called when making standard, EaseIn, EaseOut, and EaseInAndOut lerps. 
	/// </summary>
	internal enum CurveTypeForSinLerp { EaseIn, EaseOut, EaseInAndOut_Smooth};

	/// <summary>
	/// These are the screen Transition Lerps available for certain Lerp Menu Items that can pop onto the screen 
	/// dynamically based on availability of nearest screen edges. Use "No_Lerp" type to use the legacy POP_LERP engine. It lerps from the 
	/// in file positions to the out from positions.  
	/// </summary>
	public enum ScreenTransitionLerpType { FromNearest, FromNearestSide, FromHearestVerticalEdges, FromTop, FromBottom, FromLeft, FromRight, None,}

}
