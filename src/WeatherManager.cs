/*
 * Runs an in-game clock and tints the scene for the time of day. Start schedules Clock once per
 * second and applies the tint for the current GameController.WEATHER_hour. Each Clock call
 * advances one in-game minute, rolls minutes into hours and hours into days, retints at the phase
 * boundaries and rewrites the day and time labels. ClockUpdate paints the first Image under each
 * GameController.Farm entry, and the Image on each toColor object, with one of four colors. The
 * minute, hour and day counters are kept in GameController, not in this component.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeatherManager : MonoBehaviour
{
    public GameObject[] toColor;

    public Text Days_Text;
    public Text Hours_Text;
    string tempHour;
    string tempMinuts;    

    public Color Sunrise_Color;
    public Color Day_Color;
    public Color Sunset_Color;
    public Color Night_Color;


    void Start()
    {
        // With a one-second repeat, an in-game hour takes 60 calls of Clock and a full day takes
        // 1440.
        InvokeRepeating("Clock", 0f, 1f);

        // Picks the phase from the current hour: 6 to 8 sunrise, 9 to 17 day, 18 to 20 sunset, 21
        // to 23 night, and 0 to 5 section 4. An hour outside 0 to 23 gets no tint.
        if (GameController.instance.WEATHER_hour >= 6 && GameController.instance.WEATHER_hour < 9) { ClockUpdate(0); }
        if (GameController.instance.WEATHER_hour >= 9 && GameController.instance.WEATHER_hour < 18) { ClockUpdate(1); }
        if (GameController.instance.WEATHER_hour >= 18 && GameController.instance.WEATHER_hour < 21) { ClockUpdate(2); }
        if (GameController.instance.WEATHER_hour >= 21 && GameController.instance.WEATHER_hour < 24) { ClockUpdate(3); }
        if (GameController.instance.WEATHER_hour >= 0 && GameController.instance.WEATHER_hour < 6) { ClockUpdate(4); }
    }

    /// <summary>
    /// The tint only changes when the hour rolls over, at 6, 9, 18, 21 and 24, the same
    /// boundaries used in Start.
    /// </summary>
    void Clock()
    {
        // Minutes go up before the check, so 59 becomes 60 and is reset to 0 in the same call. The
        // label then shows the next hour at :00.
        GameController.instance.WEATHER_minutes++;

        //Cambio ora
        if (GameController.instance.WEATHER_minutes == 60)
        {
            GameController.instance.WEATHER_minutes = 0;
            GameController.instance.WEATHER_hour++;

            //Cambia alba
            if (GameController.instance.WEATHER_hour == 6) { ClockUpdate(0); }
            //Cambia giorno
            if (GameController.instance.WEATHER_hour == 9) { ClockUpdate(1); }
            //Cambia tramonto
            if (GameController.instance.WEATHER_hour == 18) { ClockUpdate(2); }
            //Cambia notte
            if (GameController.instance.WEATHER_hour == 21) { ClockUpdate(3); }
            //Cambia alba e giorno nuovo
            if (GameController.instance.WEATHER_hour == 24)
            {
                ClockUpdate(4);
                GameController.instance.WEATHER_day++;
                // Hour 24 is retinted with section 4 and reset to 0 in the same call, so the label
                // shows 00 on the new day.
                GameController.instance.WEATHER_hour = 0;
            }
        }

        //Scrivo l'ora
        if (GameController.instance.WEATHER_hour < 10) { tempHour = "0" + GameController.instance.WEATHER_hour; }
        else { tempHour = GameController.instance.WEATHER_hour.ToString(); }

        //Scrivo i minuti
        if (GameController.instance.WEATHER_minutes < 10) { tempMinuts = "0" + GameController.instance.WEATHER_minutes; }
        else { tempMinuts = GameController.instance.WEATHER_minutes.ToString(); }

        //concateno e scrivo
        Days_Text.text = "Giorno " + GameController.instance.WEATHER_day;
        Hours_Text.text = tempHour + ":" + tempMinuts;
    }

    /// <summary>
    /// Sections 3 and 4 both apply Night_Color, so midnight keeps the night tint. Any section
    /// outside 0 to 4 only writes a log line.
    /// </summary>
    void ClockUpdate(int section)
    {
        //Alba
        if (section == 0)
        {
            //Piano Terra
            for (int i = 0; i < GameController.instance.Farm.Length; i++)
            {
                // GetComponentInChildren returns the first Image on the Farm object or its
                // children, so only that one Image is tinted.
                GameController.instance.Farm[i].GetComponentInChildren<Image>().color = Sunrise_Color;
            }

            //Overlay
            for (int i = 0; i < toColor.Length; i++)
            {
                toColor[i].GetComponent<Image>().color = Sunrise_Color;
            }
        }

        //Giorno
        else if (section == 1)
        {
            //Piano Terra
            for (int i = 0; i < GameController.instance.Farm.Length; i++)
            {
                GameController.instance.Farm[i].GetComponentInChildren<Image>().color = Day_Color;
            }

            //Overlay
            for (int i = 0; i < toColor.Length; i++)
            {
                toColor[i].GetComponent<Image>().color = Day_Color;
            }
        }

        //Tramonto
        else if (section == 2)
        {
            //Piano Terra
            for (int i = 0; i < GameController.instance.Farm.Length; i++)
            {
                GameController.instance.Farm[i].GetComponentInChildren<Image>().color = Sunset_Color;
            }

            //Overlay
            for (int i = 0; i < toColor.Length; i++)
            {
                toColor[i].GetComponent<Image>().color = Sunset_Color;
            }
        }

        //Notte
        else if (section == 3)
        {
            //Piano Terra
            for (int i = 0; i < GameController.instance.Farm.Length; i++)
            {
                GameController.instance.Farm[i].GetComponentInChildren<Image>().color = Night_Color;
            }

            //Overlay
            for (int i = 0; i < toColor.Length; i++)
            {
                toColor[i].GetComponent<Image>().color = Night_Color;
            }
        }

        //Mezzanotte
        else if (section == 4)
        {
            //Piano Terra
            for (int i = 0; i < GameController.instance.Farm.Length; i++)
            {
                GameController.instance.Farm[i].GetComponentInChildren<Image>().color = Night_Color;
            }

            //Overlay
            for (int i = 0; i < toColor.Length; i++)
            {
                toColor[i].GetComponent<Image>().color = Night_Color;
            }
        }

        //ERRORE GESTIONE ORARIA
        else
        {
            Debug.Log("WEATHER MANAGER: Errore nell'impostazione della sezione oraria!");
        }
    }
}
