/*
 * Snaps a sprite to whole screen pixels, or to whole asset pixels when the rendering camera's
 * PixelPerfectCamera has retroSnap on. OnWillRenderObject saves the real position and writes a
 * snapped one, computed relative to that camera. OnRenderObject then puts the saved position back,
 * so outside rendering the transform keeps its unsnapped value.
 */
using UnityEngine;

[ExecuteInEditMode]
public class PixelSnap : MonoBehaviour {

	/// <summary>
	/// Read only once in Start; a sprite swapped in later is not seen here.
	/// </summary>
	private Sprite sprite;
	private Vector3 actualPosition;
	/// <summary>
	/// Set when a snapped position was written, so OnRenderObject knows there is a saved position
	/// to restore.
	/// </summary>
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

		shouldRestorePosition = true;
		actualPosition = transform.position;


		// Screen pixels per world unit for an orthographic camera: 720 pixels high with
		// orthographicSize 3.6 gives 100, so one pixel is 0.01 units.
		var screenPixelsPerUnit = camera.pixelHeight / (2f * camera.orthographicSize);
		var unitsPerScreenPixel = 1/screenPixelsPerUnit;
		var cameraPosition = camera.transform.position.xy();

		var objectPosition = actualPosition.xy();
		var offsetFromCamera = objectPosition - cameraPosition;

		var pixelShift = new Vector2(0f, 0f);
		// With an odd pixel count the view centre falls mid-pixel, so the grid is shifted half a
		// pixel.
		pixelShift.x = (camera.pixelWidth % 2 == 0) ? 0f : 0.5f;
		pixelShift.y = (camera.pixelHeight % 2 == 0) ? 0f : 0.5f;

		var pivotWhole = new Vector2(0f, 0f);
		var pivotFraction = new Vector2(0f, 0f);

		if (sprite != null) {
			var pivotPixels = sprite.pivot - new Vector2(Mathf.Floor(sprite.pivot.x), Mathf.Floor(sprite.pivot.y));
			if (retroPerfect) {
				pivotFraction = pivotPixels;
			} else {
				
				// Converts the pivot's fractional texels to screen pixels, then splits the result:
				// 0.5 texels at 32 texels per unit and 100 pixels per unit gives 1.5625, so whole
				// 1 and fraction 0.5625.
				var unitToPixel = screenPixelsPerUnit / sprite.pixelsPerUnit;
				pivotPixels = pivotPixels * unitToPixel;
				pivotFraction = pivotPixels - new Vector2(Mathf.Floor(pivotPixels.x), Mathf.Floor(pivotPixels.y));
				pivotWhole = pivotPixels - pivotFraction;

			}
		}

		if (retroPerfect) {
			var assetsPixelsPerUnit = retroCamera.assetsPixelsPerUnit;
			var unitsPerAssetPixel =  1f / assetsPixelsPerUnit;

			var screenPixelsPerAssetPixel = screenPixelsPerUnit / assetsPixelsPerUnit;

			// Converts the half-pixel shift into asset pixels: at 3 screen pixels per asset pixel,
			// 0.5 becomes about 0.167.
			pixelShift.x /= screenPixelsPerAssetPixel;
			pixelShift.y /= screenPixelsPerAssetPixel;




			// Rounds on a grid offset by shift and pivot fraction, then adds them back: 12.3 asset
			// pixels with neither becomes 12.
			offsetFromCamera.x = (Mathf.Round(offsetFromCamera.x / unitsPerAssetPixel  - pixelShift.x - pivotFraction.x) + pixelShift.x + pivotFraction.x)  * unitsPerAssetPixel;
			offsetFromCamera.y = (Mathf.Round(offsetFromCamera.y / unitsPerAssetPixel - pixelShift.y - pivotFraction.y) + pixelShift.y + pivotFraction.y) * unitsPerAssetPixel;
		} else {
			offsetFromCamera.x = (Mathf.Round(offsetFromCamera.x / unitsPerScreenPixel - pixelShift.x - pivotFraction.x) + pixelShift.x + pivotFraction.x + pivotWhole.x)  * unitsPerScreenPixel;
			offsetFromCamera.y = (Mathf.Round(offsetFromCamera.y / unitsPerScreenPixel - pixelShift.y - pivotFraction.y) + pixelShift.y + pivotFraction.y + pivotWhole.y) * unitsPerScreenPixel;
		}

		var resultingPosition = offsetFromCamera + cameraPosition;
		transform.position = new Vector3(resultingPosition.x, resultingPosition.y, actualPosition.z);


	}


	void OnRenderObject() {
		if (shouldRestorePosition) {
			shouldRestorePosition = false;
			transform.position = actualPosition;
		}
	}

}
