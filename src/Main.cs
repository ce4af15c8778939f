using UnityEngine;

/// <summary>
/// The start class: the scene's GameManager object carries it.
/// </summary>
public class Main : MonoBehaviour
{
    void Start()
    {
        AppFacade.Instance.StartUp();
    }
}
