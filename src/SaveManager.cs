/*
 * Keeps one SaveManager alive across scenes and stores the player's SaveState as XML under the
 * PlayerPrefs key "save". Ownership of worlds and pieces is kept as bit flags, one bit per index:
 * isWorldOwned and isPieceOwned read them, and the Unlock methods set them. BuyWorld and BuyPiece
 * check and spend spaceCash, unlock the item, then save. A purchase the player can't afford spawns
 * the notEnoughSC prefab at the buy button's position instead.
 */
using System.Xml.Serialization;
using UnityEngine;

public class SaveManager : MonoBehaviour
{
    public SaveState state;
    public GameObject notEnoughSC;
    public GameObject buyButton;

    public Sprite[] previewPics = new Sprite[20];
    public GameObject[] previewPieces = new GameObject[20];
    public Sprite[] backgrounds = new Sprite[10];
    public Color[] fieldColors = new Color[10];

    public static SaveManager Instance { get; set; }

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        // When a newer instance awakes, it destroys the previous object and takes its place. The
        // state is then reloaded from PlayerPrefs rather than carried over in memory.
        if (Instance != null)
        {
            Destroy(Instance.gameObject);
        }
        Instance = this;
        Load();

        Debug.Log(Helper.Serialize(state));

    }

    public void Save()
    {
        PlayerPrefs.SetString("save", Helper.Serialize(state));
    }

    public void Load()
    {
        if (PlayerPrefs.HasKey("save"))
        {
            state = Helper.Deserialize<SaveState>(PlayerPrefs.GetString("save"));
        }
        else
        {
            state = new SaveState();
            Save();
            Debug.Log("no save file found, creating a new one");
        }
    }

    public bool isWorldOwned(int index)
    {
        // Example: index 2 tests mask 4. With the default worldOwned of 1, only world 0 counts as
        // owned.
        return (state.worldOwned & (1 << index)) != 0;
    }

    public bool isPieceOwned(int index)
    {
        return (state.pieceOwned & (1 << index)) != 0;
    }

    public bool BuyWorld(int index, int cost)
    {
        if (state.spaceCash >= cost)
        {
            state.spaceCash = state.spaceCash - cost;
            UnlockWorld(index);
            Save();
            return true;
        }
        Instantiate(notEnoughSC, new Vector2(buyButton.transform.position.x, buyButton.transform.position.y), Quaternion.identity);
        return false;
    }

    public bool BuyPiece(int index, int cost)
    {
        if (state.spaceCash >= cost)
        {
            state.spaceCash = state.spaceCash - cost;
            UnlockPiece(index);
            Save();
            return true;
        }
        Instantiate(notEnoughSC, new Vector2(buyButton.transform.position.x, buyButton.transform.position.y), Quaternion.identity);
        return false;
    }



    public void UnlockWorld(int index)
    {
        state.worldOwned |= 1 << index;
        Debug.Log("World Unlocked");
        Debug.Log(Helper.Serialize(state));
    }

    public void UnlockPiece(int index)
    {
        state.pieceOwned |= 1 << index;
        Debug.Log("Piece Unlocked");
        Debug.Log(Helper.Serialize(state));
    }

    public void ResetSave()
    {
        // The fresh state is only in memory until Save is next called; Load would create and save
        // a new one if the key is still missing.
        PlayerPrefs.DeleteKey("save");
        state = new SaveState();
    }

    public void PrintXML()
    {
        
        Debug.Log(Helper.Serialize(state));
    }
}

public class SaveState
{
    public int spaceCash = 100;
    /// <summary>
    /// The default pieceOwned of 3 sets bits 0 and 1, which match the default active pieces 0 and 1
    /// for the two players.
    /// </summary>
    public int worldOwned = 1;
    public int pieceOwned = 3;
    public int activeWorld;
    public int activePlayer1Piece;
    public int activePlayer2Piece = 1;

}
