/*
 * Shows one cell of a sprite-sheet texture by setting the material's UV offset and scale. SetFrame
 * picks a fixed cell, and Update, when useOneFrame is false, cycles through totalFrames cells
 * counted from colFrameStart and rowFrameStart.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class scriptAnimation : MonoBehaviour {
	public scriptAnimation() {
		framesPerSecond = 8f;
		totalFrames = 1;
	}
	public int columnSize;
	public int rowSize;
	public float framesPerSecond = 8f;
	public int rowFrameStart;
	public int colFrameStart;
	public int totalFrames = 1;
	public bool useOneFrame;
	public int indexOfFrameToUse;
	public virtual void Start() {
		SetFrame(indexOfFrameToUse);
	}
	public virtual void SetFrame(int numberOfFrame) {
		indexOfFrameToUse = numberOfFrame;
		// Rows are counted from the top, while UV offsets start at the bottom left. With 4 columns
		// and 2 rows a cell is 0.25 × 0.5, and frame 5 is column 1, row 1, at offset (0.25, 0).
		Vector2 uvSize = new Vector2(1f / columnSize, 1f / rowSize);
		int colIndex = numberOfFrame % columnSize;
		int rowIndex = numberOfFrame / columnSize;
		Vector2 uvOffset = new Vector2(colIndex * uvSize.x, 1 - uvSize.y - rowIndex * uvSize.y);
		renderer.material.mainTextureOffset = uvOffset;
		renderer.material.mainTextureScale = uvSize;
	}
	public virtual void Update() {
		if(useOneFrame == false) {
			// Dividing by 6 makes the real rate framesPerSecond/6, so the default 8 gives about
			// 1.33 frames per second.
			int index = (int)((Time.time * framesPerSecond) / 6);
			index = index % totalFrames;
			Vector2 uvSize = new Vector2(1f / columnSize, 1f / rowSize);
			int colIndex = index % columnSize;
			int rowIndex = index / columnSize;
			Vector2 uvOffset = new Vector2((colIndex + colFrameStart) * uvSize.x, 1 - uvSize.y - (rowIndex + rowFrameStart) * uvSize.y);
			renderer.material.mainTextureOffset = uvOffset;
			renderer.material.mainTextureScale = uvSize;
		}
	}
	public virtual void Main() {
	}
}
