using UnityEngine;

/// <summary>
/// Also runs in the editor, so sprites are snapped in the Scene view as well as in play mode.
/// </summary>
[ExecuteInEditMode]
public class PixelSnap : MonoBehaviour {

	private Sprite sprite;
	private Vector3 actualPosition;
	private bool shouldRestorePosition;

	void Start () {
		var spriteRenderer = GetComponent<SpriteRenderer>();
		if (spriteRenderer != null) {
			sprite = spriteRenderer.sprite;
		} else {
			sprite = null;
		}
	}

	void OnWillRenderObject() {
		var camera = Camera.current;
		if (!camera) {
			// In Unity 5 built-in reflection probes use OnWillRenderObject to set renderer.isVisible
			// Camera.current is null in that case, so we can safely bail out here.
			return;
		}
		var retroCamera = camera.GetComponent<PixelPerfectCamera>();
		var retroPerfect = retroCamera != null ? retroCamera.retroSnap :  false;

		// The snapped position lasts only for this render. OnRenderObject puts the real position
		// back, so other scripts always read the unsnapped value.
		shouldRestorePosition = true;
		actualPosition = transform.position;


		// Screen pixels per world unit, e.g. 720 px high with orthographicSize 5 gives 72.
		var t = camera.pixelHeight / (2f * camera.orthographicSize);
		var u = 1/t;
		var cameraPosition = camera.transform.position.xy();

		var o = actualPosition.xy();
		var q = o - cameraPosition;

		var w = new Vector2(0f, 0f);
		// With an odd pixel count the camera centre sits on half a pixel, so the grid is shifted
		// by 0.5.
		w.x = (camera.pixelWidth % 2 == 0) ? 0f : 0.5f;
		w.y = (camera.pixelHeight % 2 == 0) ? 0f : 0.5f;

		var j = new Vector2(0f, 0f);
		var l = new Vector2(0f, 0f);

		if (sprite != null) {
			// Keeps only the fractional pivot, e.g. 16.5 becomes 0.5, so half-pixel pivots still
			// land on whole pixels.
			var pivotPixels = sprite.pivot - new Vector2(Mathf.Floor(sprite.pivot.x), Mathf.Floor(sprite.pivot.y));
			if (retroPerfect) {
				l = pivotPixels;
			} else {
				
				var unitToPixel = t / sprite.pixelsPerUnit;
				pivotPixels = pivotPixels * unitToPixel;
				l = pivotPixels - new Vector2(Mathf.Floor(pivotPixels.x), Mathf.Floor(pivotPixels.y));
				j = pivotPixels - l;

			}
		}

		if (retroPerfect) {
			var q2 = retroCamera.assetsPixelsPerUnit;
			var w2 =  1f / q2;

			var e = t / q2;

			w.x /= e;
			w.y /= e;




			// Rounds to the asset pixel grid (1 / assetsPixelsPerUnit world units), not to screen
			// pixels.
			q.x = (Mathf.Round(q.x / w2  - w.x - l.x) + w.x + l.x)  * w2;
			q.y = (Mathf.Round(q.y / w2 - w.y - l.y) + w.y + l.y) * w2;
		} else {
			q.x = (Mathf.Round(q.x / u - w.x - l.x) + w.x + l.x + j.x)  * u;
			q.y = (Mathf.Round(q.y / u - w.y - l.y) + w.y + l.y + j.y) * u;
		}

		var resultingPosition_ = q + cameraPosition;
		transform.position = new Vector3(resultingPosition_.x, resultingPosition_.y, actualPosition.z);


	}


	void OnRenderObject() {
		if (shouldRestorePosition) {
			shouldRestorePosition = false;
			transform.position = actualPosition;
		}
	}

}
