using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BuildManager : MonoBehaviour {
    //Metodo che controlla se il jucator ha abbastanza risorse per la costruzione ed in caso costruisce l'item
    public void BuildItem()
    {
        bool done = false;
        string[] indexArray = this.gameObject.name.Split(new string[] { "-" }, System.StringSplitOptions.None);
        //Cerco all'interno dei settori di building uno vuoto
        for (int i = 0; i < GameController.instance.SlotType.Length && done == false; i++)
        {
            // Only the first free slot (type 0) is considered; done is set even when coins are
            // short, so the build simply doesn't happen.
            if (GameController.instance.SlotType[i] == 0)
            {
                //Verifico sia la possibilità di acquistare che quella di fabbricare
                int itemCost = GameController.instance.ResourceTable(int.Parse(indexArray[1])).CostoProduzione;
                if (GameController.instance.loadInt("totalCoins") >= itemCost)
                {
                    // Coins are deducted after Build, by reading the saved total again; for
                    // example 120 coins and an item cost of 50 leaves 70, then every score display
                    // is refreshed.
                    GameController.instance.Build(i, int.Parse(indexArray[1]));
                    GameController.instance.save("totalCoins", (GameController.instance.loadInt("totalCoins") - itemCost));
                    for (int k = 0; k < GameController.instance.ScoreUI.Length; k++)
                    {
                        GameController.instance.UpdateScore(k);
                    }
                }
                done = true;
            }
        }
    }
}
