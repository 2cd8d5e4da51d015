/*
 * Wires the Button on this object so that a click calls ManouvreUpgrade on the MenuManager, which
 * is found by its tag in Awake.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Events;

public class ManouvreUpgrade : MonoBehaviour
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
            manager.ManouvreUpgrade();
        });
    }
}
