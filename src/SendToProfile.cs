/*
 * Wires the Button on this object so that a click calls SendToProfileButton on the GameManager,
 * which is found by its tag in Awake.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Events;

public class SendToProfile : MonoBehaviour
{
    private Button _button;

    private GameManager manager;


    private void Awake()
    {
        _button = GetComponent<Button>();

        manager = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
    }

    private void Start()
    {
        _button.onClick.AddListener(() => {
            manager.SendToProfileButton();
        });
    }
}
