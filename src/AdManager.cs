using UnityEngine;

/// <summary>
/// Holds no logic; its Start and Update bodies are empty.
/// </summary>
public class AdManager : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
