// The two scenes, built in code as Unity builds them from the scene files: each object with its
// components, tag, active state and the values of its public fields, read off the scripts.
// Every sprite and clip is a blank named placeholder (the art is missing).
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside the host's scene load with engine logging off, so its SetActive lines
/// are not printed; objects are made in the order written, which is the order GameObject.Find and a
/// press search them.
/// </summary>
static class Scenes
{
    /// <summary>An object with the components that the objects of these scenes have: an image
    /// (with a sprite of its name), an animation and a collider.</summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
    {
        var obj = new GameObject(name) { tag = tag };
        // A null parent makes a root object; a scene load kills only the roots not kept, and
        // children go with their parent.
        obj.transform.parent = parent?.transform;
        // Every object gets an image and a collider, so Look always reports a sprite named after
        // the object, and a drag fires triggers between any two objects while both colliders stay
        // enabled.
        obj.AddComponent<Image>().sprite = new Sprite(name);
        obj.AddComponent<Animation>();
        obj.AddComponent<BoxCollider2D>();
        // Active state comes last; scripts that callers add to an inactive object, or to a child
        // of an inactive stage, get their Awake only once it becomes active in the hierarchy.
        obj.SetActive(active);
        return obj;
    }

    /// <summary>Each scene holds its own AdsInappManager.</summary>
    static void Ads()
    {
        // On this active root Awake runs inside AddComponent, before the fields below are filled,
        // so the ids and addresses are there only from Start in the next frame.
        var ads = Obj("AdsInappManager").AddComponent<AdsInappManager>();
        ads.interstitialAdUnitId = "ca-app-pub-3940256099942544/1033173712";
        ads.bannerAdUnitId = "ca-app-pub-3940256099942544/6300978111";
        ads.moreAppsURL = "market://search?q=pub:Example+Games";
        ads.privacyPolicyURL = "https://example.com/privacy-policy";
        ads.rateUsURL = "market://details?id=com.example.cake";
    }

    /// <summary>Scene 0. SoundManager and MusicManager stand here only and live on across loads
    /// through their own Awake.</summary>
    public static void Menu()
    {
        var sound = Obj("SoundManager");
        sound.AddComponent<AudioSource>();
        // The AudioSource is added first, so it is already on the object when SoundManager's Awake
        // runs inside AddComponent; the clips assigned below are still null during that Awake.
        var effects = sound.AddComponent<SoundManager>();
        effects.buttonSound = new AudioClip("button");
        effects.small_BTN = new AudioClip("small button");
        effects.chamcha_CAMEOUT = new AudioClip("spoon");
        effects.EggCrack = new AudioClip("egg crack");
        effects.ting = new AudioClip("ting");
        effects.COllied_with_bowl = new AudioClip("into the bowl");
        effects.magic_sprinkles = new AudioClip("magic sprinkles");
        effects.ovenDOOR = new AudioClip("oven door");
        effects.MACHINE_2 = new AudioClip("mixer running");
        effects.MACHINE = new AudioClip("mixer");
        effects.milkDrop = new AudioClip("milk drop");

        var music = Obj("MusicManager");
        // A length of 90 keeps AudioSource.isPlaying true for 90000 ms of the simulated clock
        // after Play, 4500 frames of 20 ms.
        var songs = new[] { new AudioClip("song 1", 90), new AudioClip("song 2", 90) };
        music.AddComponent<AudioSource>().clip = songs[0];
        music.AddComponent<MusicManager>().songs = songs;

        Ads();
        var crossPromotion = Obj("CrossPromotion");
        // The icon is an inactive child, so GameObject.Find misses it until showCPIcon turns it
        // on.
        crossPromotion.AddComponent<CrossPromotion>().icon = Obj("CrossPromotion icon", crossPromotion, active: false);
        var popups = Obj("PopupCanvas");
        popups.AddComponent<PopUpManager>().quitPopup = Obj("Quit popup", popups, active: false);
        // Added last, so when this script's Awake runs every other menu object already exists.
        Obj("Menu").AddComponent<mainMenuScript>();
    }

    /// <summary>Scene 1: the flavour choice, the cake stage under "Cake", the topping stage under
    /// "Topping" and the garnishing panel. Each ingredient and its placeholder share a tag.</summary>
    public static void Game()
    {
        Ads();
        var manager = Obj("MainGameManager");
        // Both scripts share the one manager object, which SelectFlavourScript also gets below as
        // MAIN_MANAGER.
        var main = manager.AddComponent<MainGameScript>();
        var flavour = manager.AddComponent<SelectFlavourScript>();
        main.fade = Obj("fade", active: false);
        main.select_CAKE = Obj("Select cake");
        main.select_topping = Obj("Select topping", active: false);
        main.BTNS_MAINGAME = Obj("Game buttons", active: false);
        main.Pause_PANEL = Obj("Pause panel", active: false);
        main.MUSICBanSign = Obj("Music ban sign", active: false);
        // HANDPOINTOUT starts inactive; the other two stay active with their images turned off
        // below, so Find still reaches them while nothing shows.
        main.HAND = new[] { Obj("HANDPOINTOUT", active: false), Obj("HANDDRAG"), Obj("HANDPRESS") };
        main.HAND[1].GetComponent<Image>().enabled = false;
        main.HAND[2].GetComponent<Image>().enabled = false;

        // The stage roots start inactive, so the ingredients under them can be found by
        // GameObject.Find, and so used in a drag, only after the stage is switched on; their
        // scripts wake then too.
        var cake = main.Cake_Main = Obj("Cake", active: false);
        // In this stage only the wheat flour carries scripts, DragingScript on the item and
        // CakeScript on its placeholder, which share the tag WheatFlour.
        Obj("Wheat Flour", cake, "WheatFlour").AddComponent<DragingScript>();
        Obj("Wheat Flour_", cake, "WheatFlour").AddComponent<CakeScript>();
        Obj("Baking Powder", cake, "BakingPowder");
        Obj("Baking Powder_", cake, "BakingPowder");
        Obj("Sugar", cake, "Sugar");
        Obj("Sugar_", cake, "Sugar");
        main.BUttER = Obj("Butter", cake, "Butter");
        main.BUttER.AddComponent<Button>();
        Obj("Butter_", cake, "Butter");
        main.Vanilla = Obj("Vanilla", cake, "Vanilla");
        main.Vanilla.AddComponent<Button>().interactable = false;
        Obj("Vanilla_", cake, "Vanilla");
        main.SALT = Obj("Salt", cake, "Salt");
        Obj("Salt_", cake, "Salt");
        main.EggS = Obj("Eggs", cake, "Eggs");
        main.EggS.AddComponent<Button>();
        Obj("Eggs_", cake, "Eggs");
        main.Egg_animation = Obj("Egg animation", cake, active: false);
        Obj("Milk Bottle", cake, "MILK");
        Obj("Milk Bottle_", cake, "MILK");
        // Syrup and essence jar start hidden and share the tag CHOCO with one placeholder,
        // Chocholate syrup_.
        flavour.Chocholate_syrup = Obj("Chocholate syrup", cake, "CHOCO", false);
        flavour.Essence_Jar = Obj("Essence Jar", cake, "CHOCO", false);
        Obj("Chocholate syrup_", cake, "CHOCO");
        main.bowl = Obj("bowl", cake, "bowl");
        main.MACHINEBTN = Obj("MACHINE button", cake, active: false);
        main.Baked_Cake = Obj("Baked_Cake", cake, "BakedCake");
        // With active: i != 1, baked things 0 and 2 start active and thing 1 hidden.
        main.baked_things = Enumerable.Range(0, 3).Select(i => Obj($"baked thing {i}", main.Baked_Cake, active: i != 1)).ToArray();
        main.OVEN = Obj("OVEN", cake, "oven");
        Obj("OVEN window", main.OVEN);
        // Open starts active, close hidden, and bake active but, below, not interactable.
        main.OVENbtn = new[] { Obj("OVEN open", cake), Obj("OVEN close", cake, active: false), Obj("OVEN bake", cake) };
        foreach (var button in main.OVENbtn)
            button.AddComponent<Button>();
        main.OVENbtn[2].GetComponent<Button>().interactable = false;
        main.PanPosTOTABLE = Obj("PanPosTOTABLE", cake, "BakedCake", false);

        var topping = main.Topping_main = Obj("Topping", active: false);
        // These names carry " (1)", which the start's note-stripping keeps, so commands can name
        // them.
        Obj("Sugar (1)", topping, "Sugar").AddComponent<DragingScript>();
        Obj("SUGER_ (1)", topping, "Sugar").AddComponent<ToppingScript>();
        main.EggS2 = Obj("Eggs (1)", topping, "Eggs");
        main.EggS2.AddComponent<Button>().interactable = false;
        Obj("Eggs_ (1)", topping, "Eggs");
        main.Egg_animation2 = Obj("Egg animation (1)", topping, active: false);
        Obj("Butter (1)", topping, "Butter").AddComponent<Button>().interactable = false;
        Obj("Butter_ (1)", topping, "Butter");
        Obj("Sugar (2)", topping, "Sugar");
        main.bowl2 = Obj("bowl (1)", topping, "bowl");
        main.machnineBTN2 = Obj("MACHINE button (1)", topping, active: false);
        Obj("Milk Bottle (1)", topping, "MILK");
        Obj("Milk Bottle_ (1)", topping, "MILK");
        flavour.Chocholate_syrup2 = Obj("Chocholate syrup (1)", topping, "CHOCO", false);
        flavour.Essence_Jar2 = Obj("Essence Jar (1)", topping, "CHOCO", false);
        var toppedCake = Obj("cake_", topping, "oven");
        for (int i = 0; i < 5; i++)
            Obj($"cake_ layer {i}", toppedCake).GetComponent<Image>().enabled = i < 2;
        var spoon = Obj("Spoon", topping, "CHAMCHA");
        // The spoon's DragScript is handed the topped cake; the spoon's own topping image starts
        // off.
        spoon.AddComponent<DragScript>().cake = toppedCake;
        Obj("Spoon topping", spoon).GetComponent<Image>().enabled = false;

        var garnishing = main.Garnishing_Main = Obj("Garnishing", active: false);
        var garnish = garnishing.AddComponent<GarnishingScript>();
        garnish.Garnishing_MAIN = garnishing;
        garnish.CONTAINER = Obj("CONTAINER", garnishing);
        garnish.BITEPOS = Obj("BITEPOS", garnishing);
        garnish.BITE = Obj("BITE", garnishing);
        garnish.EATUPBTN_PRESS = Obj("EatUP button", garnishing, active: false);
        garnish.replay_BTN = Obj("Replay button", garnishing, active: false);
        garnish.MORE_BTN = Obj("More button", garnishing);
        // Fourteen bars with only bar 0 active, then sixteen garnish slots all hidden.
        garnish.BAR_BTN = Enumerable.Range(0, 14).Select(i => Obj($"bar {i}", garnishing, active: i == 0)).ToArray();
        garnish.Container_object = Enumerable.Range(0, 16).Select(i => Obj($"garnish {i}", garnishing, active: false)).ToArray();
        garnish.Garnishing_things = Enumerable.Range(0, 5).Select(i => new Sprite($"garnish sprite {i}")).ToArray();
        Obj("EATsound").AddComponent<AudioSource>().clip = new AudioClip("bite");

        // The strawberry choices swap these sprites: indices 0 to 5 are the cake's bowl, 6 to 11
        // the topping's; BOWLSTOBARY[12] is the topping's garnish.
        flavour.CAKE = cake;
        flavour.SelectFlavour = main.select_CAKE;
        flavour.HAND = main.HAND[0];
        flavour.MAIN_MANAGER = manager;
        flavour.Garnishing_cake = Obj("Garnishing cake", garnishing);
        flavour.Garnishing_topping = Obj("Garnishing topping", garnishing);
        flavour.bowlthings = Enumerable.Range(0, 12).Select(i => Obj($"bowl thing {i}", i < 6 ? main.bowl : main.bowl2)).ToArray();
        flavour.BOWLSTOBARY = Enumerable.Range(0, 13).Select(i => new Sprite($"strawberry {i}")).ToArray();
    }
}
