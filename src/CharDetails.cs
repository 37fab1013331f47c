using UnityEngine;

public class CharDetails : MonoBehaviour
{
    //Define the number of the character then insert into array
    public int number;
    //Define character name
    public string charName = "Runner";
    //Define character description
    public string description = string.Empty;
    //Character price
    public string price ="0,99";
    //Character cost in coins
    public int cost = 1000;
}
