/*
 * Drives the character selection screen. When an object on layer 19 enters this trigger, it
 * becomes the current character, and RefreshButton fills the name, description and price texts and
 * sets up the start button. Locked characters show a buy offer and a coin cost, and the start
 * button is usable only if the saved bank covers that cost. Unlocked characters get the orange
 * select state through EnableSelectButton. The number goes straight into Game.chosenChar, and a
 * successful Google purchase redraws the panel half a second later.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class CharacterSelector : MonoBehaviour {

    public static CharacterSelector manager;
    public GameObject Buy;
    public GameObject Facebook;
    public Text charName;
    public Text charDescription;
    public Text charPrice;
    public Text charCost;
    public Image playIcon;
    public Image startButton;
    public Sprite greenButton;
    public Sprite orangeButton;
    int charNumber;
    GameObject character;
    float zoomScale = 1.5f;

    void Awake()
    {
        manager = GetComponent<CharacterSelector>();
        PlayGameServices.loadSnapshot("saveData");
    }

    void OnEnable()
    {
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
    }
    
    
    void OnDisable()
    {
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
    }
    
    void purchaseSucceededEvent( GooglePurchase purchase )
    {
        // Redraws the current character so its lock state is read again. character must already
        // have been set by OnTriggerEnter, because RefreshButton uses it without a check.
        Invoke("RefreshButton",0.5f);
    }

    //Select/unselect characters when going on their list
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 19)
        {
            character = other.gameObject;
            RefreshButton();
        }
    }

    void RefreshButton()
    {
        CharDetails charDetails = character.GetComponent<CharDetails>();
        character.GetComponent<Animator>().SetTrigger("jump");
        charNumber = charDetails.number;
        GetComponent<AudioSource>().Play();
        Game.chosenChar = charNumber;
        charName.text = Game.charNames[charNumber];
        charDescription.text = charDetails.description;
        // A stored 0 counts as locked and leads to the buy path. Cheats writes 1 to unlock.
        if (P31Prefs.getInt("charLock" + charNumber) == 0)
        {
            playIcon.enabled = false;
            startButton.sprite = greenButton;
            int bank = PlayerPrefs.GetInt("bank");
            // Compared with the saved bank, e.g. 1200 coins against a cost of 1000 makes the
            // button usable, while 900 disables it.
            if (bank >= charDetails.cost)
            {
                startButton.GetComponent<Button>().interactable = true;
            }
            else
            {
                startButton.GetComponent<Button>().interactable = false;
            }
            SelectCharacter.cost = charDetails.cost;
            charCost.text = charDetails.cost + "\ncoins";
            charPrice.text = "US$\n" + charDetails.price;
            // Only the currency prefix depends on the device language: Portuguese shows R$, every
            // other language US$, with the same price string.
            if (Application.systemLanguage != SystemLanguage.Portuguese)
            {
                charPrice.text = "US$\n" + charDetails.price;
            }
            else
            {
                charPrice.text = "R$\n" + charDetails.price;
            }
            // The id is built from the number, e.g. character 7 gives character7.
            Buy.GetComponent<BuyProduct>().productId = "character" + charNumber;
            Buy.SetActive(true);
        }
        else
        {
            EnableSelectButton();
        }

        if (charNumber == 0)
        {
            // Shown only for character 0; OnTriggerExit hides it again.
            Facebook.SetActive(true);
        }

        if (charNumber == 15)
        {
            character.GetComponent<AudioSource>().Play();
        }

        // Enlarges the first child to 1.5 over half a second; OnTriggerExit scales it back to 1.
        iTween.ScaleTo(character.transform.GetChild(0).gameObject, new Vector3(zoomScale, zoomScale, zoomScale), 0.5f);
    }

    /*
     * Reset character
     */
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer == 19)
        {
            iTween.ScaleTo(other.transform.GetChild(0).gameObject, new Vector3(1, 1, 1), 0.5f);
            if(other.GetComponent<CharDetails>().number == 0)
            {
                Facebook.SetActive(false);
            }
        }
    }

    public void EnableSelectButton()
    {
        playIcon.enabled = true;
        startButton.sprite = orangeButton;
        startButton.GetComponent<Button>().interactable = true;
        charCost.text = string.Empty;
        // Hiding the buy offer and clearing the cost leaves only the select action for an owned
        // character.
        Buy.SetActive(false);
    }
}
