using Xunit;

public class StartTests
{
	[Fact]
	public void LoadingScreenCountsDotsThenOpensTheMenu()
	{
		string output = Game.Play("show\nwait 0.4\nshow\nwait 0.4\nshow\nwait 1.5\nshow\n");
		string[] shows = output.Split("level ");
		Assert.StartsWith("0", shows[1]);
		string first = shows[2].Split('\n')[1], second = shows[3].Split('\n')[1];
		Assert.StartsWith("text JiaZaiHint: 加载中.", first);
		Assert.StartsWith("text JiaZaiHint: 加载中.", second);
		Assert.NotEqual(first, second);
		Assert.StartsWith("6", shows[4]);
		Assert.Contains("开始", shows[4]);
	}

	[Fact]
	public void SoundChoiceOpensTheMenuAtOnce()
	{
		string output = Game.Play("wait 0.2\nclick 关闭声音\nshow\n");
		Assert.StartsWith("level 6", Game.LastShow(output));
	}
}
