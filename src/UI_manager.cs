/*
 * Dispatches a pointer press on this UI element by the Metodo string: "ShowHidePanel" passes
 * PanelName to GameController.UImanager, and any other value only writes a log line.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UI_manager : MonoBehaviour, IPointerDownHandler
{
    public string Metodo;
    public string PanelName;

    /// <summary>
    /// Fires on press, not on release.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        switch (Metodo)
        {
            case "ShowHidePanel" :
                ShowHidePanel(PanelName);
                break;            

            default:
                Debug.Log("UI MANAGER: Nessun metodo lanciato...");
                break;
        }
    }

    public void ShowHidePanel(string panelName)
    {
        Debug.Log("Cliccato");

        GameController.instance.UImanager(panelName);
    }
}
