using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
	[Fact]
	public void SplashLoadsMenuOnceItsTimeIsOver()
	{
		PlayerPrefs.DeleteAll();
		Host host = new Host();
		host.Command("wait 2.9");
		Assert.Equal("logo", host.scene);
		host.Command("wait 0.2");
		Assert.Equal("menu", host.scene);
	}
}
