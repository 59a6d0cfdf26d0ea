/*
 * Consent panel that stays off once agreement is stored in PlayerPrefs. Agree saves the flag and
 * closes the panel, disagree asks SystemCaller to quit, and a second pair of buttons shows and
 * hides the policy text together with its close button. All four buttons share one handler keyed
 * on their GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrivacyPolicyPanel : MonoBehaviour
{

    Button btnPrivacyPolicy, btnAgree, btnDisagree, btnHide_PP;
    GameObject goContent_PP;

    string hasAgree = "hasAgree";
    void Awake()
    {
        // Deactivating the object here does not stop the rest of Awake, so the button listeners
        // are still wired even when the panel starts hidden.
        if (PlayerPrefs.GetInt(hasAgree, 0) == 1)
        {
            gameObject.SetActive(false);
        }

        btnPrivacyPolicy = transform.Find("Content/btnPrivacyPolicy").GetComponent<Button>();
        btnPrivacyPolicy.onClick.AddListener(() => OnBtnClick(btnPrivacyPolicy.gameObject));

        btnAgree = transform.Find("Content/btnAgree").GetComponent<Button>();
        btnAgree.onClick.AddListener(() => OnBtnClick(btnAgree.gameObject));

        btnDisagree = transform.Find("Content/btnDisagree").GetComponent<Button>();
        btnDisagree.onClick.AddListener(() => OnBtnClick(btnDisagree.gameObject));

        btnHide_PP = transform.Find("btnHide_PP").GetComponent<Button>();
        btnHide_PP.onClick.AddListener(() => OnBtnClick(btnHide_PP.gameObject));

        goContent_PP = transform.Find("PrivacyPolicy").gameObject;
    }

    void OnEnable()
    {

    }

    void OnBtnClick(GameObject go)
    {
        if (btnPrivacyPolicy.gameObject == go)
        {
            ShowContent(true);
        }
        else if (btnAgree.gameObject == go)
        {
            // Only the value 1 counts as agreed, and the key persists across launches.
            PlayerPrefs.SetInt(hasAgree, 1);
            gameObject.SetActive(false);
        }
        else if (btnDisagree.gameObject == go)
        {
            SingletonNoMono<SystemCaller>.Instance.QuitGame();
        }
        else if (btnHide_PP.gameObject == go)
        {
            ShowContent(false);
        }
    }

    void ShowContent(bool isShow)
    {
        btnHide_PP.gameObject.SetActive(isShow);
        goContent_PP.SetActive(isShow);
    }
}
