/*
 * Draws the dialog frame with Unity's immediate-mode GUI: a white content box between two thin
 * colored bars, either centered or parked just above the screen, and eases its position and size
 * between layouts. Animate sets either the resting layout or a timed target. OnGUI interpolates
 * each frame, records what it drew, tells the web view where to sit and whether to show the page
 * or its loading indicator, and fires a completion callback once the target is reached. Animate
 * must run before the first OnGUI, because OnGUI reads the resting layout unconditionally.
 */
using System;
using System.Linq;

using UnityEngine;

public class __PlayerIO_DialogBox_Animations : MonoBehaviour {
	private Texture2D topBar;
	private Texture2D bottomBar;
	
	private Texture2D content;
	
	internal PlayerIOClient.Internal.UWebView WebView;
	internal bool WebViewLoaded;

	internal enum Anchor { Top, Center }
	
	/// <summary>
	/// Shared by every instance; the dialog sets these before the first frame.
	/// </summary>
	internal static int Margin;
	internal static int BarHeight;
	
	/// <summary>
	/// Holds the requested content size and an anchor. The on-screen rectangle is derived on
	/// demand, so it follows the current screen size.
	/// </summary>
	internal class Location {
		public int Width, Height;
		public Anchor Anchor;
        public Rect GetScreenRect() {
        	// Clamped to the screen minus the margins and both bars. For example, screen width
        	// 1080, Margin 5 and Width 2000 give 1070, and Center then puts x at 540 - 535 = 5.
        	int width = Math.Min(Width, Screen.width - Margin*2);
    		int height = Math.Min(Height, Screen.height - Margin*2 - BarHeight*2);
        
			switch(Anchor) {
				case Anchor.Center:
		        	return new Rect(Screen.width / 2 - width / 2, Screen.height / 2 - height / 2, width, height);
		        	
		        case Anchor.Top:
		        	// Top places the box so that its bottom bar ends at -BarHeight, fully above
		        	// the screen; it serves as the off-screen start and end position.
		        	return new Rect(Screen.width / 2 - width / 2, -height - BarHeight*2, width, height);
		        	
		        default:
		        	throw new NotImplementedException();
			}
		}
	}
	
	private Location current;

	private float animationStart;
	private float animationEnd;
	private Location animationTarget;
	private PlayerIOClient.Callback animationCallback;

	public void Start() {
		topBar = createTexture("topbar", new Color(0.078f, 0.569f, 0.824f, 255f));
		content = createTexture("content", Color.white);
		bottomBar = createTexture("bottombar", new Color(0.078f, 0.569f, 0.824f, 255f));
	}

	/// <summary>
	/// A 10×10 solid fill, which DrawTexture stretches to any rectangle.
	/// </summary>
	private Texture2D createTexture(string name, Color color) {
		var texture = new Texture2D(10, 10);
		for (int x = 0; x != texture.width; x++) {
			for (int y = 0; y != texture.height; y++) {
				texture.SetPixel(x, y, color);
			}
		}
		texture.Apply();
		
		return texture;
	}

    internal void Animate(Anchor anchor, int contentWidth, int contentHeight, bool loading = false, float duration = 0, PlayerIOClient.Callback animationCallback = null) {
    	if (duration > 0) {
    		// When a running animation is interrupted, the new one starts from the size last drawn
    		// rather than jumping back to the old resting layout.
    		if (animationTarget != null) {
    			current = new Location {
    				Anchor = anchor,
    				Height = (int)lastDraw.height,
    				Width = (int)lastDraw.width
    			};
    		}
    		animationTarget = new Location {
    			Anchor = anchor,
    			Height = contentHeight,
    			Width = contentWidth
    		};
    		animationStart = Time.time;
    		animationEnd = Time.time + duration;
    		this.animationCallback = animationCallback;
    	}
    	else {
    		var location = new Location {
    			Anchor = anchor,
    			Height = contentHeight,
    			Width = contentWidth
    		};
    		// A running animation is retargeted, keeping its end time and callback, so that it does
    		// not put back its own size when it ends.
    		if (animationTarget != null) animationTarget = location;
    		else current = location;
    	}
    }
    
    private Rect lastDraw;
    public void OnGUI() {
    	PlayerIOClient.Callback completed = null;
    
    	// The resting rectangle is the interpolation start and stays fixed while the animation
    	// runs.
    	var rect = current.GetScreenRect();

    	if (animationTarget != null) {
    		var length = animationEnd - animationStart;
    		var currentTime = Time.time - animationStart;
    		
    		// This is the fraction of elapsed time. For example, 0.125 s into 0.25 s gives 0.5,
    		// which SmoothStep eases to the midpoint of each coordinate.
    		var transition = currentTime / length;
    		
    		// State is cleared before the callback runs, so the callback may start a new animation
    		// from the settled layout.
    		if (transition >= 1) {
    			current = animationTarget;
    			rect = current.GetScreenRect();
    			completed = animationCallback;
    			animationCallback = null;
    			animationTarget = null;
    		}
    		else {
    			var target = animationTarget.GetScreenRect();
    			rect = new Rect(
    				Mathf.SmoothStep(rect.x, target.x, transition),
    				Mathf.SmoothStep(rect.y, target.y, transition),
    				Mathf.SmoothStep(rect.width, target.width, transition),
    				Mathf.SmoothStep(rect.height, target.height, transition)
    			);
    		}
    	}

    	// A low depth keeps the frame drawn above other GUI.
    	GUI.depth = -99999;

    	GUI.DrawTexture(new Rect(rect.x, rect.y - BarHeight, rect.width, BarHeight), topBar);
    	GUI.DrawTexture(new Rect(rect.x, rect.y, rect.width, rect.height), content);
    	GUI.DrawTexture(new Rect(rect.x, rect.y + rect.height, rect.width, BarHeight), bottomBar);

    	lastDraw = rect;
    	
		// The page and the loading indicator are both hidden while the frame moves. Once it is
		// still, exactly one shows, depending on whether the page reported that it loaded.
		bool webview = animationTarget == null && WebViewLoaded;
		bool loading = animationTarget == null && !WebViewLoaded;

		// The argument order is top, then left, so y goes before x.
		WebView.UpdateDisplay((int)rect.y, (int)rect.x, (int)rect.width, (int)rect.height, webview, loading);

    	if (completed != null) { completed(); }
    }
}
