/*
 * Checks three visual scripts in one test: a tiled texture animation, a distance switch for a
 * skinned mesh and a material fade-in. A second test checks the scale pulse that the player's
 * touch starts.
 */
using UnityEngine;
using Xunit;

public class EffectTests : Level
{
	[Fact]
	public void TheTextureAnimatesTheLodMeshShowsNearAndTheMaterialFadesIn()
	{
		animatedTexture tiles = Shown(true).AddComponent<animatedTexture>();
		Host.Run(1, 0.25f);
		Material m = tiles.GetComponent<Renderer>().material;
		// An offset of 0.75 with a tile width of 0.125 puts the sheet on the seventh of eight
		// tiles across.
		Assert.Equal((0.75f, 0f), (m.GetTextureOffset("_MainTex").x, m.GetTextureOffset("_MainTex").y));
		Assert.Equal((0.125f, 1f), (m.GetTextureScale("_MainTex").x, m.GetTextureScale("_MainTex").y));

		GameObject target = Make(default, new Vector3(500, 0, 0));
		LODsimple lod = Make().AddComponent<LODsimple>();
		lod.target = target.transform;
		lod.myMesh1 = lod.gameObject.AddComponent<SkinnedMeshRenderer>();
		Host.Run(0.1f);
		Assert.False(lod.myMesh1.enabled);
		// At 500 units from the target the mesh stays off; at 300 it turns on within one frame,
		// and the LODsimple component is then destroyed.
		target.transform.position = new Vector3(300, 0, 0);
		Host.Step(0.02f);
		Assert.True(lod.myMesh1.enabled);
		Assert.False(lod);

		GameObject ghost = Shown(true);
		ghost.GetComponent<Renderer>().material.color = new Color(1, 0, 0, 1);
		ghost.AddComponent<fadeIn>();
		Host.Run(0.1f);
		// Alpha reaches 0.5 at 0.1 seconds and is held at full by 0.3.
		Assert.Equal(new Color(1, 0, 0, 0.5f), ghost.GetComponent<Renderer>().material.color);
		Host.Run(0.2f);
		Assert.Equal(new Color(1, 0, 0, 1), ghost.GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void ScaleUpDownPulsesAfterThePlayerTouchesItAndTurnsBackPastItsBounds()
	{
		scaleUpDown pulse = Make().AddComponent<scaleUpDown>();
		pulse.transform.localScale = Vector3.one * 3;
		Host.Run(0.1f);
		Assert.Equal(3, pulse.transform.localScale.x);
		Host.Trigger(pulse.gameObject, Make("Player"));
		float last = 3, min = 3, max = 3;
		for (int i = 0; i < 75; i++)
		{
			Host.Step(0.02f);
			float size = pulse.transform.localScale.x;
			// No 0.02 second frame moves the scale by more than 0.021, so it changes by about one
			// unit per second and, within the 1.5 seconds, turns back at 3.5 and again near 3.
			Assert.InRange(size - last, -0.021f, 0.021f);
			(last, min, max) = (size, System.Math.Min(min, size), System.Math.Max(max, size));
		}
		Assert.InRange(max, 3.5f, 3.53f);
		Assert.InRange(min, 2.97f, 3f);
		Assert.True(last > min);
	}
}
