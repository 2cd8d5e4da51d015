/*
 * Wires the Button on this object so that a click asks the MenuManager, found by tag in Awake, to
 * select level 52.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Events;

public class Level52 : MonoBehaviour
{
    private Button _button;

    private MenuManager manager;


    private void Awake()
    {
        _button = GetComponent<Button>();

        manager = GameObject.FindGameObjectWithTag("MenuManager").GetComponent<MenuManager>();
    }

    private void Start()
    {
        _button.onClick.AddListener(() => {
            manager.SelectLevel(52);
        });
    }
}
