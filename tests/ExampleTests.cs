/*
 * Feeds Game.Run a README-style script and checks the scene, sound, particle and look lines it
 * prints. The final line, fly away, is not a command, so the usage line must appear.
 */
using System.IO;
using Xunit;

public class ExampleTests : GameTest
{
	[Fact]
	public void ASessionFromTheReadmePlaysTheLevel()
	{
		Game.Run(new StringReader("click Play\nwait 1\nclick Level1\nclick TapToStart\nwait 2\npress Space\nwait 2\nlook\nfly away\n"));

		Assert.Contains("scene: LevelSelectScene", Output);
		Assert.Contains("scene: Level1", Output);
		Assert.Contains("sound: jump 0.8", Output);
		Assert.Contains("particles: dustParticles(Clone)", Output);
		Assert.Contains("ScoreLabel \"Score: 1", Output);
		Assert.Contains("TapToStart \"Tap to start\" hidden", Output);
		Assert.Contains("commands: click NAME", Output);
	}
}
