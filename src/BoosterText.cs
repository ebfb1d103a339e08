/*
 * Each frame, copies the name, description and price of the booster at booster_tab.ActiveTab from
 * shop's parallel arrays into three TextMesh labels.
 */
using UnityEngine;

public class BoosterText : MonoBehaviour
{
  
    public GameObject TitleText;
    public GameObject DescriptionText;
    public GameObject TitlePriceText;

    void Update()
    {
        ((TextMesh)TitleText.GetComponent(typeof(TextMesh))).text = shop.BoosterNames[booster_tab.ActiveTab];
        ((TextMesh)DescriptionText.GetComponent(typeof(TextMesh))).text = shop.BoosterInfo[booster_tab.ActiveTab];
        ((TextMesh)TitlePriceText.GetComponent(typeof(TextMesh))).text = shop.BoosterPrice[booster_tab.ActiveTab] + string.Empty;
			
    }
}
