/*
 * Checks start-up: the loading screen with its changing hint, then the move to the menu after a
 * wait or a sound choice.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void LoadingScreenCountsDotsThenOpensTheMenu()
	{
		string[] shows = Game.Shows(Game.Play("show\nwait 0.4\nshow\nwait 0.4\nshow\nwait 1.5\nshow\n"));
		Assert.StartsWith("0", shows[0]);
		// The hint is the snapshot's second line; its dots change between 0.4 s steps, and by 2.3
		// s the menu is up.
		string first = shows[1].Split('\n')[1], second = shows[2].Split('\n')[1];
		Assert.StartsWith("text JiaZaiHint: 加载中.", first);
		Assert.StartsWith("text JiaZaiHint: 加载中.", second);
		Assert.NotEqual(first, second);
		Assert.StartsWith("6", shows[3]);
		Assert.Contains("开始", shows[3]);
	}

	[Fact]
	public void SoundChoiceOpensTheMenuAtOnce()
	{
		Assert.StartsWith("6", Game.Shows(Game.Play("wait 0.2\nclick 关闭声音\nshow\n"))[0]);
	}
}
