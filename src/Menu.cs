/*
 * Sets up the main menu scene. It shows either the localized title text or the logo depending on
 * language, and wires Settings and Play to sounds and scene loads and More to a popup. Back quits
 * the application.
 */
using UnityEngine;

public class Menu : MScene {
    public GameObject moreGames;

    private MLabel Title;

    public MUIComponent Logo;

    protected override void InitGui() {
        base.InitGui();
        Title = getLabel("Title");
        if (Title != null) {
            Title.text = Localization.getText("title");
            // For languages 1 and 2 the Logo renderer is shown in place of the title text; every
            // other language shows the text and hides the Logo.
            if ((Localization.instance.lang == 2) || (Localization.instance.lang == 1)){
            	Title.GetComponent<Renderer>().enabled = false;
            	Logo.GetComponent<Renderer>().enabled = true;
        	}
        	else {
        		Title.GetComponent<Renderer>().enabled = true;
            	Logo.GetComponent<Renderer>().enabled = false;
        	} 
        }
        if (Localization.instance.lang == 6) {
            // Multiplies the existing scale, so a title at scale 1 becomes 0.8.
            Title.transform.localScale = Title.transform.localScale * 0.8f;
        }
        getButton("SettingsBtn").onClick = delegate(MButton a) {
            getSound("UpSnd").play();
            Application.LoadLevel("Settings");
        };
        // Each button plays DownSnd on press and UpSnd on release before acting.
        getButton("SettingsBtn").onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };
        getButton("PlayBtn").onClick = delegate(MButton a) {
            getSound("UpSnd").play();
            Application.LoadLevel("Vybor");
        };
        getButton("PlayBtn").onDown = delegate(MButton a) {
            getSound("DownSnd").play();
        };
        getButton("MoreBtn").onClick = delegate(MButton a) {  
            // Creates a new copy of the moreGames prefab on every click, with no sound.
            Instantiate(moreGames);
        };
        getLabel("moreGamesLabel").GetComponent<Renderer>().sortingLayerName = "ui";
        getLabel("moreGamesLabel").GetComponent<Renderer>().sortingOrder = 1;
        if (MApplication.instance.hasBanner) {
            back.transform.position = new Vector3(0, 0, 0);
        }
        // Runs after every button and label is configured.
        distribToLayer();
    }

    protected override void OnBackClick() {
        base.OnBackClick();
        Application.Quit();
    }
}
