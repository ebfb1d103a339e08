/*
 * Holds two parallel static label tables, English and Russian, indexed by the same id, and in
 * Awake sets the static language from the PlayerPrefs key "Lang". Every Awake in a scene runs
 * before any Start, so StringContainer objects in that scene read the language this sets, and the
 * static value then carries over to later scenes. A UIStrings object with a TextMesh also writes
 * its own label from the matching table.
 */
using UnityEngine;
[AddComponentMenu("Scripts/Localization/UIStrings")]
public class UIStrings : MonoBehaviour
{
	/// <summary>
	/// Entries are looked up by position: id 1 gives "PLAY" here and "ИГРАТЬ" in the Russian table,
	/// so inserting or removing a line shifts every later id in both tables and every id set on
	/// components.
	/// </summary>
	public static string[] LocStringContainerEn = new string[]{"Hello World", "PLAY"
									, "LEADERBOARD"
									, "UPGRADES"
									, "CHANGE USER"
									, "YOUR HIGHSCORE"
									, "QUIT"
									, "PLEASE\nWAIT"
									, "BACK"
									, "EXTRA HEART"
									, "MORE COINS"
									, "BUBLE CONTROL"
									, "SLOW DOWN"
									, "BUS BONUS"
									, "SCORE MULTIPLYER"
									, "CAN FIND ONE EXTRA HEART"
									, "NEED SPACE FOR TWO?"
									, " "
									, "MORE MONEY FROM COINS"
									, "MORE MONEY FROM COINS"
									, " "
									, "FASTER STEERING"
									, "STEER LIKE A PRO"
									, " "
									, "LOWER THE MAXIMUM SPEED"
									, "LOWER THE MAXIMUM SPEED"
									, " "
									, "EXTRA SCORE FOR USING A BUS"
									, "EXTRA SCORE FOR USING A BUS"
									, " "
									, "SCORE GROW FASTER"
									, "SCORE GROW FASTER"
									, " "
									, "UPGRADE"
									, "MAIN MENU"
									, "Welcome to"
									, "This is deer"
									, "He likes to RUN"
									, "and JUMP"
									, "( TAP TO TRY )"
									, "Deer can JUMP VERY HIGH"
									, "( TAP WHILE IN AIR )"
									, "WELL DONE!"
									, "DOOR is locked"
									, "Here is a KEY"
									, "to open it"
									, "USE BUBBLES TO FLY"
									, "( TAP AND HOLD TO FLY UP )"
									, "COMPLETE"
									, "CONTINUE"
									, "NEW HIGHSCORE!"
									, "TRY AGAIN"
									, "MENU"
									, "Stage 1"
									, "Stage 2"
									, "FINAL STAGE"
									, "NEW UPGRADE\nAVAILABLE IN SHOP"
									, "BOOSTERS ACTIVATED"
									, "TO ENTER YOUR NAME\nTAP HERE"
									, "WELCOME,"
									, "TAP HERE TO CONTINUE"
									, " "
									, "START AHEAD"
									, "EXTRA METRES"
									, "BALANCED SPEED"
									, "SKIP FIRST 600m"
									, "SCORE WILL GROW FASTER"
									, "RUN ON HIGHER, BUT STABLE SPEED"
									, "Loading..."
									, "LOCKED"
									, "FIND IT IN A GAME TO UNLOCK"
									, "RESUME"
									, "ADD BOOSTER"
									, "FREE BOOSTER FOR YOU!"
									, "CUSTOMIZE"
									, "SKIN"
									, "BAG"
									, "APPLY"
									, "COMING SOON"
									, "CASUAL"
									, "NINJA"
									, "SAFARI"
								};
	/// <summary>
	/// Must stay entry for entry in step with the English table; an id past the end of either table
	/// throws IndexOutOfRangeException.
	/// </summary>
	public static string[] LocStringContainerRu = new string[]{"Hello World", "ИГРАТЬ"
									, "РЕКОРДЫ"
									, "МАГАЗИН"
									, "СМЕНИТЬ ИГРОКА"
									, "ВАШ РЕКОРД"
									, "ВЫХОД"
									, "ПОЖАЛУЙСТА\nЖДИТЕ"
									, "НАЗАД"
									, "ЗАПАСНАЯ ЖИЗНЬ"
									, "ЦЕНА МОНЕТЫ"
									, "УПРАВЛЕНИЕ ПУЗЫРЕМ"
									, "ЗАМЕДЛЕНИЕ"
									, "АВТОБУСНЫЙ БОНУС"
									, "БОЛЬШЕ ОЧКОВ"
									, "СЕРДЦЕ НЕ ПОВРЕДИТ"
									, "ДВА ЛУЧШЕ ЧЕМ ОДНО"
									, " "
									, "МОНЕТЫ ДАЮТ БОЛЬШЕ ДЕНЕГ"
									, "ЕЩЕ БОЛЬШЕ ДЕНЕГ"
									, " "
									, "УЛУЧШАЕТ МАНЁВРЕННОСТЬ"
									, "УПРАВЛЯЙ КАК ПРОФИ"
									, " "
									, "СНИЖАЕТ МАКСИМАЛЬНУЮ СКОРОСТЬ"
									, "СНИЖАЕТ МАКСИМАЛЬНУЮ СКОРОСТЬ"
									, " "
									, "ОЧКИ ЗА ПОЕЗДКУ НА АВТОБУСЕ"
									, "ОЧКИ ЗА ПОЕЗДКУ НА АВТОБУСЕ"
									, " "
									, "СЧЕТ РАСТЕТ БЫСТРЕЕ"
									, "СЧЕТ РАСТЕТ ЕЩЁ БЫСТРЕЕ"
									, " "
									, "КУПИТЬ"
									, "ГЛАВНОЕ МЕНЮ"
									, "Добро пожаловать\nв игру"
									, "Это олень"
									, "Он любит БЕГАТЬ"
									, "и ПРЫГАТЬ"
									, "( КОСНИТЕСЬ ЭКРАНА )"
									, "ОЛЕНЬ очень ПРЫГУЧИЙ"
									, "( КОСНИТЕСЬ ЭКРАНА ПОКА ОЛЕНЬ В ВОЗДУХЕ )"
									, "ОТЛИЧНО!"
									, "ДВЕРЬ закрыта!"
									, "а вот и КЛЮЧ"
									, " "
									, "В ПУЗЫРЕ МОЖНО ЛЕТАТЬ"
									, "( КОСНИТЕСЬ ЭКРАНА И ДЕРЖИТЕ )"
									, "ОТЛИЧНО!"
									, "ПРОДОЛЖИТЬ"
									, "NEW HIGHSCORE!"
									, "ЗАНОВО"
									, "МЕНЮ"
									, "Уровень 1"
									, "Уровень 2"
									, "ПОСЛЕДНИЙ УРОВЕНЬ"
									, "NEW UPGRADE\nAVAILABLE IN SHOP"
									, "БУСТЕРЫ АКТИВИРОВАНЫ"
									, "ЧТОБЫ ВВЕСТИ ИМЯ\nНАЖМИТЕ ЗДЕСЬ"
									, "ДОБРО ПОЖАЛОВАТЬ,"
									, "НАЖМИТЕ ЗДЕСЬ, ЧТОБЫ ПРОДОЛЖИТЬ"
									, "ИСПОЛЬЗУЙТЕ ТОЛЬКО ЛАТИНСКИЕ БУКВЫ И ЦИФРЫ"
									, "БЫСТРЫЙ СТАРТ"
									, "БОЛЬШЕ МЕТРОВ"
									, "БАЛАНС СКОРОСТИ"
									, "ПРОПУСТИТЬ 600м"
									, "20% к дистанции"
									, "ВЫСОКАЯ, НО СТАБИЛЬНАЯ"
									, "Загрузка..."
									, "НЕДОСТУПНО"
									, "НАЙДИТЕ В ИГРЕ, ЧТОБЫ ОТКРЫТЬ"
									, "ПРОДОЛЖИТЬ"
									, "КУПИТЬ"
									, "БУСТЕР В ПОДАРОК!"
									, "ПЕРСОНАЖ"
									, "ОКРАС"
									, "СУМКА"
									, "ПРИМЕНИТЬ"
									, "СКОРО..."
									, "ОЛЕНЬ"
									, "НИНДЗЯ"
									, "САФАРИ"
								};
	/// <summary>
	/// Position of this object's own label in both tables; used only when the object has a
	/// TextMesh.
	/// </summary>
	public int id;
	/// <summary>
	/// Static, so one value is shared by every component and kept across scene loads; it is null
	/// until an Awake here finds "en" or "ru".
	/// </summary>
	public static string language;
	public UIStrings()
	{
	}

	public virtual void Awake ()
	{
		// A missing key falls back to "en", so English is the default until SetLanguage or other
		// code stores "ru".
		if (PlayerPrefs.GetString("Lang", "en") == "en")
		{
			language = "en";
		}
		// Any stored value other than "en" or "ru" matches neither check and leaves language as it
		// was.
		if (PlayerPrefs.GetString("Lang") == "ru")
		{
			language = "ru";
		}
		// The label is written only when a TextMesh is present, so UIStrings can also sit on an
		// object just to set the language.
		if (PlayerPrefs.GetString("Lang", "en") == "en" && this.gameObject.GetComponent(typeof(TextMesh)) != null)
		{
			language = "en";
			((TextMesh)this.gameObject.GetComponent(typeof(TextMesh))).text = UIStrings.LocStringContainerEn[this.id];
		}
		if (PlayerPrefs.GetString("Lang") == "ru" && this.gameObject.GetComponent(typeof(TextMesh)) != null)
		{
			language = "ru";
			((TextMesh)this.gameObject.GetComponent(typeof(TextMesh))).text = UIStrings.LocStringContainerRu[this.id];
		}
	}

}
