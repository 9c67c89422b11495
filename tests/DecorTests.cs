using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class DecorTests
{
	static Transform T(string path) { return Host.Find(path).transform; }

	[Fact]
	public void TheDecorsAnimate()
	{
		Play.Start(Play.Save("skinselected=3"));
		Play.Do("wait 0.1");
		Transform light = T("deco/#0/discolight/light");
		bool reachedEnd = false, backAtStart = false;
		for (int i = 0; i < 135; i++)
		{
			Play.Do("wait 0.03");
			reachedEnd |= light.position == T("deco/#0/discolight/point2").position;
			backAtStart |= reachedEnd && light.position == T("deco/#0/discolight/point1").position;
		}
		Assert.True(reachedEnd && backAtStart);
		Assert.NotEqual(Color.white, light.GetComponent<UIWidget>().color);
		Assert.Equal(30 * Time.time, T("deco/#0/vinyl").localEulerAngles.y, 3.0);
		Assert.Equal(0.05f * Time.time, T("deco/#0/Tableplatine").GetComponent<MeshRenderer>().sharedMaterials[0].mainTextureOffset.y, 0.01);
		Assert.Equal(0.05f * Time.time, T("Proto/Plateau").GetComponent<MeshRenderer>().sharedMaterials[1].mainTextureOffset.y, 0.01);
		Material screen = Play.Get<avancereau>("deco/#0/screen").mymat;
		Assert.Equal(0.2f * Time.time, screen.mainTextureOffset.y, 0.02);
		Assert.Equal(0f, screen.mainTextureOffset.x);
		Assert.Equal(5f, T("deco/#0/spot").GetComponent<MeshRenderer>().sharedMaterials[0].GetTextureOffset("op").x);

		Play.Start(Play.Save("skinselected=5"));
		Play.Do("wait 0.3");
		Transform moon = T("deco/#0/lune"), earth = T("deco/#0/terre");
		Vector3 from = moon.position - earth.position;
		string lights = "";
		for (int i = 0; i < 7; i++)
		{
			Play.Do("wait 0.5");
			lights += T("deco/#0/lights").GetComponent<MeshRenderer>().sharedMaterials[0].name + ",";
		}
		Vector3 to = moon.position - earth.position;
		Assert.Equal(from.magnitude, to.magnitude, 3);
		Assert.Equal(105, Math.Atan2(from.x * to.z - from.z * to.x, from.x * to.x + from.z * to.z) * -180 / Math.PI, 0);
		Assert.Equal("lights on,lights on,lights off,lights off,lights off,lights on,lights on,", lights);
		Assert.Equal(Time.time, T("deco/#0/satellite").eulerAngles.z, 0.1);
		Assert.Equal(360 - 20 * Time.time, T("deco/#0/station").eulerAngles.y, 2.0);
		Assert.Equal(2f * (Time.frameCount - 1) % 360, T("deco/#0/coinpng").eulerAngles.y, 0.1);
	}

	[Fact]
	public void TheFrameRateIsCappedAndShown()
	{
		Play.Start();
		Play.Do("wait 3");
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(1f / 30, Time.deltaTime, 5);
		Assert.Equal("33.3 ms (30 fps)", GUI.drawn.Single().Value);
		Assert.Contains("gui \"33.3 ms (30 fps)\"", Play.Do("show CameraRig/Main Camera"));
	}

	[Fact]
	public void TheViewportFollowsItsCorners()
	{
		Play.Start();
		Play.Do("move Preview/topLeft -1.8 0 1.5", "wait 0.1");
		Camera main = Camera.main, view = Play.Get<Camera>("Preview/Viewport camera");
		Vector3 tl = main.WorldToScreenPoint(T("Preview/topLeft").position), br = main.WorldToScreenPoint(T("Preview/bottomRight").position);
		Assert.True(new Rect(tl.x / 800, br.y / 600, (br.x - tl.x) / 800, (tl.y - br.y) / 600) == view.rect);
		Assert.Equal(view.rect.height, view.orthographicSize);
		Assert.Equal(0.25f, view.rect.height, 4);
	}

	[Fact]
	public void ReverseNormalsTurnsItsMeshInsideOut()
	{
		Play.Start();
		Mesh shared = Play.Get<MeshFilter>("Preview/inside").sharedMesh;
		Play.Do("wait 0.1");
		Mesh mesh = Play.Get<MeshFilter>("Preview/inside").sharedMesh;
		Assert.NotSame(shared, mesh);
		Assert.True(mesh.normals.All(n => n == Vector3.down));
		Assert.Equal(new[] { 2, 0, 1, 2, 1, 3 }, mesh.GetTriangles(0));
		Assert.Equal(new[] { 0, 2, 1, 1, 2, 3 }, shared.GetTriangles(0));
		Assert.Same(mesh, Play.Get<MeshCollider>("Preview/inside").sharedMesh);
	}

	[Fact]
	public void ObjectPoolScriptHandsOutRefillsGrowsAndRunsOut()
	{
		Play.Start();
		ObjectPoolScript pool = new GameObject("pool").AddComponent<ObjectPoolScript>();
		pool.pooledObject = PlayerLoop.Prefab("bullet");
		pool.pooledAmount = 2;
		pool.willGrow = false;
		Play.Do("wait 0.02");
		GameObject a = pool.GetPooledObject();
		Assert.False(a.activeSelf);
		a.SetActive(true);
		GameObject b = pool.GetPooledObject();
		Assert.NotSame(a, b);
		b.SetActive(true);
		Assert.Null(pool.GetPooledObject());
		UnityEngine.Object.Destroy(a);
		GameObject c = pool.GetPooledObject();
		Assert.False(c.activeSelf);
		Assert.Same(c, pool.pooledObjects[0]);
		c.SetActive(true);
		pool.willGrow = true;
		Assert.NotNull(pool.GetPooledObject());
		Assert.Equal(3, pool.pooledObjects.Count);
	}
}
