/*
 * On Awake, activates seven Inspector-assigned GameObjects so they start active whatever state the
 * scene saved them in.
 */
using UnityEngine;

public class SetActive : MonoBehaviour {

    [SerializeField]
    private GameObject _1;
    [SerializeField]
    private GameObject _2;
    [SerializeField]
    private GameObject _3;
    [SerializeField]
    private GameObject _4;
    [SerializeField]
    private GameObject _5;
    [SerializeField]
    private GameObject _6;
    [SerializeField]
    private GameObject _7;
    
    void Awake()
    {
        // Every field must be assigned; an unassigned one throws here and skips the remaining
        // calls.
        _1.SetActive(true);
        _2.SetActive(true);
        _3.SetActive(true);
        _4.SetActive(true);
        _5.SetActive(true);
        _6.SetActive(true);
        _7.SetActive(true);
    }

}
