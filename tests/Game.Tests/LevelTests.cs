using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static scene, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Jobs J7 to J13, in the level that the example builds.</summary>
public class LevelTests {
	[Fact]
	public void CountdownRunsToPlayWithItsBeeps () {
		var l = new Level ();
		Host.Run (6.3f);
		Assert.False (l.count.countFinished);
		Assert.False (l.gameUI.activeSelf);
		Assert.True (l.count.goalScorePan.activeSelf);
		Host.Run (0.2f);
		Assert.True (l.count.countFinished);
		Assert.True (l.gameUI.activeSelf);
		Assert.False (l.countHolder.activeSelf);
		Assert.Equal (new[] { "slide", "newCount", "newCount", "newCount", "countEnd" }, l.countHolder.GetComponent<AudioSource> ().played.Select (c => c.name));
	}
}
