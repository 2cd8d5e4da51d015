/*
 * Wires the Button on this object so that a click calls WatchVideoButton on the MenuManager, found
 * by tag in Awake, and logs once after adding the listener.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Events;

public class WatchVideo : MonoBehaviour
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
            manager.WatchVideoButton();
        });
        Debug.Log("Bu listener");
    }
}
