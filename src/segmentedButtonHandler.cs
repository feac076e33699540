/*
 * Switches a tabbed shop view between the background, piece and music panels. Each public method
 * shows its own panel and hides the other two. The background and piece tabs also swap their
 * preview pictures and buy buttons, and show or hide the normal and kinged piece label texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class segmentedButtonHandler : MonoBehaviour
{
    public GameObject bgPanel;
    public GameObject piecePanel;
    public GameObject musicPanel;
    public Transform piecePanelTransform;

    Text text;

    public GameObject normalPieceText;
    public GameObject kingedPieceText;

    public GameObject bgPic;
    public GameObject bgPic2;
    public GameObject piecePic;
    public GameObject piecePic2;
    public GameObject worldBuyButton;
    public GameObject pieceBuyButton;

    public GameObject script;


    // Start is called before the first frame update
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {

    }

    public void BGPanelActive()
    {
        bgPanel.SetActive(true);
        piecePanel.SetActive(false);
        musicPanel.SetActive(false);
        bgPic.SetActive(true);
        bgPic2.SetActive(true);
        piecePic.SetActive(false);
        piecePic2.SetActive(false);
        worldBuyButton.SetActive(true);
        pieceBuyButton.SetActive(false);
        normalPieceText.SetActive(false);
        kingedPieceText.SetActive(false);
    }

    /// <summary>
    /// The pieces tab shows both label texts next to the piece previews and brings up the piece buy
    /// button.
    /// </summary>
    public void PiecePanelActive()
    {
        bgPanel.SetActive(false);
        piecePanel.SetActive(true);
        musicPanel.SetActive(false);
        bgPic.SetActive(false);
        bgPic2.SetActive(false);
        piecePic.SetActive(true);
        piecePic2.SetActive(true);
        worldBuyButton.SetActive(false);
        pieceBuyButton.SetActive(true);
        normalPieceText.SetActive(true);
        kingedPieceText.SetActive(true);
    }

    /// <summary>
    /// The music tab doesn't touch the preview pictures or the buy buttons, so whatever the
    /// previous tab showed stays as it was.
    /// </summary>
    public void MusicPanelActive()
    {
        bgPanel.SetActive(false);
        piecePanel.SetActive(false);
        musicPanel.SetActive(true);

        normalPieceText.SetActive(false);
        kingedPieceText.SetActive(false);
    }
}
