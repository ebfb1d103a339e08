/*
 * Sets LANG as the machine language and checks that SetLanguage stores ru or en and that a label
 * with id 1 gets that language's text; C.UTF-8 falls back to English.
 */
using System;
using UnityEngine;
using Xunit;

public class LanguageTests
{
	[Theory]
	[InlineData("ru_RU.UTF-8", "ru")]
	[InlineData("C.UTF-8", "en")]
	public void SystemLanguagePicksTheLabelsLanguage(string machineLanguage, string lang)
	{
		string before = Environment.GetEnvironmentVariable("LANG");
		Environment.SetEnvironmentVariable("LANG", machineLanguage);
		try
		{
			Host.Reset("Menu_Main");
			Scene.Make("Language").Add<SetLanguage>();
			Scene.Make("Strings").Add<UIStrings>();
			GameObject play = Scene.Label("Play");
			play.Add<StringContainer>(s => s.id = 1);
			Host.Frame();
			Assert.Equal(lang, PlayerPrefs.GetString("Lang"));
			Assert.Equal(lang == "ru" ? UIStrings.LocStringContainerRu[1] : UIStrings.LocStringContainerEn[1], play.Text());
		}
		finally
		{
			// LANG is restored even on failure, because the variable is process-wide and would
			// reach later tests.
			Environment.SetEnvironmentVariable("LANG", before);
		}
	}
}
