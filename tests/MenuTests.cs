using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void ChangeLanguageButtonFlipsLanguageAndTexts()
	{
		StartMenu();
		Assert.Equal("SETTINGS", TextOf("Language"));

		Click("ChangeLanguage");
		Assert.Equal("tr", MenuManager.language);
		Assert.Equal("AYARLAR", TextOf("Language"));

		Click("ChangeLanguage");
		Assert.Equal("en", MenuManager.language);
		Assert.Equal("SETTINGS", TextOf("Language"));
		NoErrors();
	}
}
