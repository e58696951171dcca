/*
 * Checks that Parse copies fields from JSON text, fills defaults for missing keys, and for text
 * that is no JSON object returns null or empty results and leaves the reward untouched.
 */
using Xunit;

public class ParseTests
{
	[Fact]
	public void ReadsThePromoServersAnswers()
	{
		var parse = new Parse();
		DataInfo info = parse.GetFullScreen("{\"thumbnailUrl\": \"http://a.example/b.png\", \"levelAds\": {\"url\": \"u\", \"image\": \"i\"}, \"twiter_share\": {\"picture\": \"p;q\"}, \"smartMoreApps\": [{\"url\": \"s\"}]}");
		Assert.Equal("http://a.example/b.png", info.thumbnailUrl);
		Assert.Equal("i", info.levelAds.image);
		Assert.Equal("p;q", info.twiter_share.picture);
		// rate_condition is absent from the input, so "10" is a default the reader fills in.
		Assert.Equal("10", info.number_level_passed_to_rate.rate_condition);
		Assert.Equal("s", Assert.Single(parse.smartMoreApps).url);
		Assert.Equal("4", Assert.Single(parse.GetMoreApp("[{\"star\": \"4\", \"title\": \"T\"}]")).star);
		Assert.Equal("r", parse.GetRateUrl("{\"url\": \"r\"}"));

		var reward = new RewardInfo();
		string db = string.Empty;
		// reward and db go by ref: GetInstallApp fills reward from video_reward and leaves text in
		// db giving how many offers it read.
		InstallItem item = Assert.Single(parse.GetInstallApp("{\"InstallApp\": [{\"installUrl\": \"x\", \"coin\": 3}], \"video_reward\": {\"coin\": 8}}", ref reward, ref db));
		Assert.Equal(3, item.coin);
		Assert.Equal(8, reward.video_reward.coin);
		Assert.Equal(5, reward.rate_reward.coin);
		Assert.Contains("1 offers", db);
	}

	[Theory]
	[InlineData("not json")]
	[InlineData("[1, 2]")]
	public void TextThatIsNoObjectReadsNothing(string text)
	{
		var parse = new Parse();
		var reward = new RewardInfo();
		RewardInfo before = reward;
		string db = string.Empty;
		Assert.Null(parse.GetFullScreen(text));
		// Stays empty since GetFullScreen read nothing.
		Assert.Empty(parse.smartMoreApps);
		Assert.Empty(parse.GetInstallApp(text, ref reward, ref db));
		Assert.Same(before, reward);
		Assert.Null(parse.GetRateUrl(text));
	}
}
