using UnityEngine;
using Xunit;

public class LevelPartsTests : Play
{
	[Fact]
	public void LevelOneTutorialHintsSlowAndRestoreTime()
	{
		PlayLevel(1);
		// A hint closed before its slow motion begins leaves the game at full speed.
		Do("wait 4.3", "tap attc1close", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(-1, Y("attacbuttonhelp"), 2);
		Do("wait 7.5");
		Assert.Equal(0.5f, X("walkhelp"), 2);
		// With precision 1, both values are rounded to one decimal, so any scale from 0.05 up to
		// 0.15 passes as slow motion.
		Assert.Equal(0.1f, Time.timeScale, 1);
		Do("tap walkhelpclose");
		Assert.Equal(1, Time.timeScale);
		// The run help's slow motion eases in again from full speed.
		Do("wait 1.1");
		// A value between 0.8 and 0.99 after 1.1 s shows the slowdown has begun but is still close
		// to full speed, so it ramps rather than jumps to 0.1.
		Assert.InRange(Time.timeScale, 0.8f, 0.99f);
		Do("wait 1.4");
		Assert.Equal(-1, X("walkhelp"), 2);
		Assert.Equal(0.5f, X("runhelp"), 2);
		Do("tap runhelpclose", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1.5f, X("runhelp"), 2);
		Assert.Equal(0.5f, Y("attac2help"), 2);
		Do("tap attc2close", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(-1, Y("attac2help"), 2);
		Assert.Equal(1, Alpha("fallowstarstarget"), 2);
		Do("wait 3");
		// The star target's alpha falls from 1 to 0 within those 3 seconds.
		Assert.Equal(0, Alpha("fallowstarstarget"), 2);
	}

	[Fact]
	public void OtherLevelsHaveNoTutorial()
	{
		PlayLevel(2);
		// Fourteen seconds covers the point where level 1 shows its walk hint, and here neither
		// slow motion nor the hint appears.
		Do("wait 14");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("walkhelp"));
	}

	[Fact]
	public void FollowCameraStaysBehindAboveAndShowsTheClock()
	{
		PlayLevel(2);
		Do("wait 5");
		Transform cam = Find("Main Camera").transform, lion = Find("Lion1(Clone)").transform;
		// The lion stays between 6 and 7.1 units ahead of the camera along x, with the camera
		// above it.
		Assert.InRange(lion.position.x - cam.position.x, 6, 7.1f);
		Assert.True(cam.position.y > lion.position.y);
		Vector3 look = cam.rotation * Vector3.forward, toLion = (lion.position - cam.position).normalized;
		// Comparing the printed strings makes the check round both directions to two decimals, so
		// the camera points at the lion within 0.01 on each axis.
		Assert.Equal(toLion.ToString(), look.ToString());
		// After five seconds the clock label reads 01:55.
		Assert.Contains(GUI.drawn, d => d.Key == "label 01:55");
	}

	[Fact]
	public void CamtriggerLiftsTheCameraOverTerrainAndMapCameraEases()
	{
		PlayLevel(2);
		Do("wait 2");
		Assert.InRange(Find("Map Camera").transform.position.x, 45, 60);
		Do("wait 6");
		// At 8 s the main camera is still at a height of about 1 (0.95 to 1.05 after rounding to
		// one decimal); it rises above 1.5 by 11 s and comes back below 1.5 by 14 s.
		Assert.Equal(1, Find("Main Camera").transform.position.y, 1);
		Do("wait 3");
		Assert.True(Find("Main Camera").transform.position.y > 1.5f);
		Do("wait 3");
		Assert.True(Find("Main Camera").transform.position.y < 1.5f);
	}

	[Fact]
	public void WaypointMoversFollowTheirPaths()
	{
		PlayLevel(2);
		Do("hold Run", "wait 3");
		Assert.InRange(X("Flyover"), 5.8f, 6.4f);
		// The obstacle moves between the waypoints at z 10 and z 20 (see the gizmo spheres below):
		// z is 14 at 3 s and 18 at 8 s, then 12 at 12 s, after it has turned back.
		Assert.Equal(14, Find("Obstacle").transform.position.z, 0);
		Do("wait 5");
		Assert.Equal(18, Find("Obstacle").transform.position.z, 0);
		Do("wait 4");
		Assert.Equal(12, Find("Obstacle").transform.position.z, 0);
		Do("wait 8");
		Assert.False(Find("Flyover").GetComponent<cameramovement>().enabled);
		// Once its path ends, the flyover's cameramovement is disabled within about a unit of the
		// third waypoint.
		Assert.InRange(Vector3.Distance(Find("Flyover").transform.position, Find("Flypoint3").transform.position), 0.9f, 1.05f);
		Assert.True(Find("Obstacle").GetComponent<wpobstacle>().enabled);
		Gizmos.drawn.Clear();
		Find("Obstacle").GetComponent<wpobstacle>().OnDrawGizmos();
		// Each waypoint draws a radius-1 sphere and each pair of consecutive waypoints draws a
		// line; with no line back to the first point, the path is open.
		Assert.Equal(new[] { "sphere (30, 0, 10) 1", "sphere (30, 0, 20) 1", "line (30, 0, 10) (30, 0, 20)" }, Gizmos.drawn);
		Gizmos.drawn.Clear();
		Find("Flyover").GetComponent<cameramovement>().OnDrawGizmos();
		Assert.Equal(new[] { "sphere (10, 20, 30) 1", "sphere (10, 20, 40) 1", "line (10, 20, 30) (10, 20, 40)", "sphere (0, 20, 40) 1", "line (10, 20, 40) (0, 20, 40)" }, Gizmos.drawn);
	}

	[Theory]
	[InlineData(1, 0, 0)]
	[InlineData(2, 1, 2)]
	[InlineData(3, 2, 3)]
	public void TerrainTextureAndGrassFollowTheLevel(int level, int texture, int layer)
	{
		PlayLevel(level);
		TerrainData data = Find("Terrain").GetComponent<Terrain>().terrainData;
		Assert.All(data.splatPrototypes, s => Assert.Equal("terrain" + texture, s.texture.name));
		// Indexing layers 0 to 3 right after loading needs four detail layers to exist already;
		// they all start empty at cell [0,0].
		for (int i = 0; i < 4; i++) Assert.Equal(0, data.detailLayers[i][0, 0]);
		Do("wait 0.1");
		// By 0.1 s only the level's layer has grass at [0,0].
		for (int i = 0; i < 4; i++) Assert.Equal(i == layer ? 1 : 0, data.detailLayers[i][0, 0]);
	}

	[Fact]
	public void BoostIconPulses()
	{
		PlayLevel(2);
		Do("wait 3");
		float low = 1, high = 0;
		// Sixty samples taken 0.02 s apart cover 1.2 s, long enough to see the icon's alpha reach
		// both near 0 and near 1.
		for (int i = 0; i < 60; i++)
		{
			Do("wait 0.02");
			low = System.Math.Min(Alpha("Boost"), low);
			high = System.Math.Max(Alpha("Boost"), high);
		}
		Assert.InRange(low, 0, 0.1f);
		Assert.InRange(high, 0.9f, 1);
	}
}
