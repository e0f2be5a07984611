/*
 * Enumerates audio clips with explicit values 0 to 15, grouped by name prefix into background
 * music, character, common and item sounds.
 */
namespace FishRun {
	public enum AudioEnum {
		BGM_DayBGM = 0,
		BGM_MainBGM = 1,
		BGM_NightBGM = 2,
		CharaterAudio_DanUpgrade = 3,
		CharaterAudio_Died = 4,
		CharaterAudio_EatLittle = 5,
		CharaterAudio_EatStar = 6,
		CharaterAudio_GameOver = 7,
		CharaterAudio_ObtainDanScore = 8,
		CharaterAudio_Respawn = 9,
		CharaterAudio_Upgrade = 10,
		Common_ClickBtn = 11,
		Common_StarMatching = 12,
		Common_TurboBtn = 13,
		ItemAudio_ObtainGiant = 14,
		ItemAudio_ObtainItem = 15,
	}
}
