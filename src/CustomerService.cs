/*
 * Shows or hides a tips panel: the first button opens the panel and reveals the hide button, which
 * closes both again. Both buttons route through one click handler that tells them apart by their
 * GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomerService : MonoBehaviour
{

    Button btnCustomerService, btnHideCS;
    GameObject goTips_CS;
    void Awake()
    {
        btnCustomerService = transform.Find("btnCustomerService").GetComponent<Button>();
        btnCustomerService.onClick.AddListener(() => OnBtnClick(btnCustomerService.gameObject));

        btnHideCS = transform.Find("btnHideCS").GetComponent<Button>();
        btnHideCS.onClick.AddListener(() => OnBtnClick(btnHideCS.gameObject));

        goTips_CS = transform.Find("imgTips_CS").gameObject;
    }

    void OnBtnClick(GameObject go)
    {
        if (btnCustomerService.gameObject == go)
        {
            ShowTips(true);
        }
        else if (btnHideCS.gameObject == go)
        {
            ShowTips(false);
        }
    }

    void ShowTips(bool isShow)
    {
        goTips_CS.SetActive(isShow);
        // The hide button is visible only while the tips panel is open.
        btnHideCS.gameObject.SetActive(isShow);
    }
}
