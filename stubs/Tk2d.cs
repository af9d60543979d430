// Stand-in for 2D Toolkit (tk2d): buttons, toggles, scrollbar, text and sprites, only what the game
// calls. A click sends its message, with the item, to the item's target object.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour {
	public GameObject sendMessageTarget;
	public string SendMessageOnClickMethodName;
	public event Action OnClick, OnDown, OnUp;

	/// <summary>A finger goes down on the item.</summary>
	public void Press() {
		if (enabled) OnDown?.Invoke();
	}

	/// <summary>The finger is lifted on the item: that is a click.</summary>
	public void Release() {
		if (!enabled) return;
		OnUp?.Invoke();
		OnClick?.Invoke();
		if (sendMessageTarget) sendMessageTarget.SendMessage(SendMessageOnClickMethodName, this);
	}
}

/// <summary>Flips on a click of the tk2dUIItem beside it and sends itself to its target.</summary>
public class tk2dUIToggleButton : MonoBehaviour {
	public GameObject sendMessageTarget;
	public string SendMessageOnToggleMethodName;
	public bool IsOn;

	void Awake() {
		GetComponent<tk2dUIItem>().OnClick += () => {
			IsOn = !IsOn;
			sendMessageTarget.SendMessage(SendMessageOnToggleMethodName, this);
		};
	}
}

public class tk2dUIScrollbar : MonoBehaviour {
	public float Value;
}

public class tk2dTextMesh : MonoBehaviour {
	public string text;
}

public class tk2dSprite : MonoBehaviour {
	public Color color;
}

public class tk2dTiledSprite : MonoBehaviour {
	public Vector2 dimensions;
}
