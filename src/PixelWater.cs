/*
 * Drives a water effect. A master instance takes the shared material from realWater's Image, steps
 * its _SegmentOffsets through eight six-value frames every 0.18 seconds, and blits its camera
 * image through it in OnRenderImage. Every instance follows followObject and sets up its camera
 * once from the main camera. When isSprite is set, it also pushes the shared material onto its
 * Image.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using System.Collections.Generic;

public class PixelWater : MonoBehaviour {

	private GameObject bajs;

	private struct Frame
	{
		public float[] frames;

		public Frame(float[] _frames)
		{
			frames = _frames;
		}
	}



	/// <summary>
	/// Static, so non-master instances read whatever the master assigned; Awake of the master runs
	/// before Start of objects loaded with it.
	/// </summary>
	public static Material mat = null;
	float lasttime;

	public Camera targetCamera;
	Camera camera;
	public Sprite bg;

	RenderTexture tex;

	bool done;

	public bool master;

	List<Frame> frames = new List<Frame>();
	public int depth;
	bool hasCamera;
	public GameObject realWater;
	public bool isSprite;
	public Transform followObject;

	void Awake()
	{
		if (master)
		{
			frames.Clear();
			mat = realWater.GetComponent<Image>().material;
			frames.Add(new Frame(new float[] { -1, -1, 0, 0, 1, 1 }));
			frames.Add(new Frame(new float[] { 0, -1, -1, 0, 0, 1 }));
			frames.Add(new Frame(new float[] { 0, 0, -1, -1, 0, 0 }));
			frames.Add(new Frame(new float[] { 1, 0, 0, -1, -1, 0 }));
			frames.Add(new Frame(new float[] { 1, 1, 0, 0, -1, -1 }));
			frames.Add(new Frame(new float[] { 0, 1, 1, 0, 0, -1 }));
			frames.Add(new Frame(new float[] { 0, 0, 1, 1, 0, 0 }));
			frames.Add(new Frame(new float[] { -1, 0, 0, 1, 1, 0 }));

			mat.SetInt("_Segments", 6);
			mat.SetFloatArray("_SegmentOffsets", frames[0].frames);
			mat.SetFloat("_SegmentHeight", 0.0052f);
		}

	}


	void Start()
	{
		camera = GetComponent<Camera>();
		// Overrides any inspector value with the main camera.
		targetCamera = Camera.main;
		if(isSprite)
		{
			GetComponent<Image>().material = mat;
		}
	}



	void Update()
	{
		if(isSprite)
		{
			GetComponent<Image>().material = mat;
		}
		transform.position = followObject.position;
		if (!done)
		{

			// Runs once; flipCamera negates the y axis of the projection, flipping the image
			// vertically.
			camera.CopyFrom(targetCamera);
			camera.cullingMask = m_cullingMask;
			camera.depth = depth;
			done = true;
			if(flipCamera)
			{
				Matrix4x4 m = camera.projectionMatrix;
				m *= Matrix4x4.Scale(new Vector3(1, -1, 1));
				camera.projectionMatrix = m;
			}

		}



		if (master)
		{
			if (Time.time >= lasttime + 0.18f)
			{
				index++;
				// Wraps back to frame 0 after the last one.
				if (index > frames.Count - 1)
				{
					index = 0;
				}
				mat.SetFloatArray("_SegmentOffsets", frames[index].frames);
				lasttime = Time.time;
			}
		}
	}

	public LayerMask m_cullingMask = -1;
	public bool flipCamera = true;
	int index;
	public float posY = -133;
	public float opacity = 1;
	public bool lockY = true;

	void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		
		if (!master)
		{
			return;
		}

		if (mat != null)
		{
			Graphics.Blit(source, destination, mat);
		}

	}
}
