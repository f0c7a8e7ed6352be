/*
 * Supplies localized UI strings through one shared Language object, picked from five nested
 * subclasses, one per supported language. Callers read Language.Get and then a property such as
 * Opzioni. On first use, Get builds the instance from GameController.instance.Game_Language when a
 * GameController exists, or from the device's Application.systemLanguage otherwise, and caches it
 * in a static field. Set is the only other path that replaces that cache: it stores the chosen
 * name on GameController, passes the name and a panel marker to GameController.save, builds the
 * matching subclass and then loads the World scene. The abstract string properties form the
 * contract that each subclass fills with fixed literals.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Abstract, so it can't be created directly. The class plays two roles: it is the selector,
/// holding the static cache plus Get and Set, and it is the base whose abstract properties every
/// nested subclass must override, or that subclass won't compile.
/// </summary>
public abstract class Language
{
    #region Interface

    /// <summary>
    /// Shared by Get and Set, and never cleared anywhere in this class. Null means no language has
    /// been chosen yet. Once Get or Set assigns it, Get keeps returning that same instance, so a
    /// later change to Game_Language or to the device language has no effect until Set runs again.
    /// </summary>
    private static Language currentLang;

    /// <summary>
    /// Resolves the active language lazily. Example: on the first read, with
    /// GameController.instance present and Game_Language equal to "Francese", a LangFR is created,
    /// stored and returned. Every later read returns that object without consulting GameController
    /// again.
    /// </summary>
    public static Language Get
    {
        get
        {
            // The selection work below runs only while the cache is null, so in practice only on
            // the first read.
            if (currentLang == null)
            {
                // A GameController's stored choice wins over the device language. If Get is read
                // before GameController.instance exists, the system-language pick is cached and
                // stays in force even after a GameController appears, because this whole block is
                // skipped once currentLang is set.
                if (GameController.instance != null)
                {
                    // The keys are the Italian names of the languages, compared as exact,
                    // case-sensitive strings, matching what Set writes. A null Game_Language
                    // matches no case and lands in default.
                    switch (GameController.instance.Game_Language)
                    {
                        case "Italiano":
                            currentLang = new LangIT();
                            break;

                        case "Francese":
                            currentLang = new LangFR();
                            break;
                        case "Tedesco":
                            currentLang = new LangTE();
                            break;
                        case "Spagnolo":
                            currentLang = new LangSP();
                            break;
                        // Any value not listed above, including "Inglese", "English" or a
                        // different capitalization such as "italiano", selects English.
                        default:
                            currentLang = new LangEN();
                            break;

                    }
                }
                else
                {
                    // Fallback when no GameController instance exists. It maps Unity's
                    // SystemLanguage enum onto the same four non-English subclasses. Example: a
                    // device reporting SystemLanguage.German gets LangTE.
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.Italian:
                            currentLang = new LangIT();
                            break;

                        case SystemLanguage.French:
                            currentLang = new LangFR();
                            break;
                        case SystemLanguage.German:
                            currentLang = new LangTE();
                            break;
                        case SystemLanguage.Spanish:
                            currentLang = new LangSP();
                            break;
                        // Every other system language, for instance SystemLanguage.Portuguese or
                        // SystemLanguage.Unknown, resolves to English.
                        default:
                            currentLang = new LangEN();
                            break;
                    }
                }
            }
            // Never null here, because every branch of both switches assigns an instance before
            // this point.
            return currentLang;
        }
    }

    /// <summary>
    /// Switches the active language, persists the choice and reloads the World scene. It expects
    /// "Italiano", "Francese", "Tedesco" or "Spagnolo" for those languages. Any other string
    /// selects English but is still stored verbatim as Game_Language. Example: Set("Spagnolo")
    /// stores "Spagnolo", calls save("language", "Spagnolo"), caches a new LangSP and loads World.
    /// </summary>
    public static void Set(string language)
    {
        // GameController.instance is dereferenced with no null check, so Set may only run while a
        // GameController exists; Get, by contrast, has a fallback. The field is written first
        // because the switch below reads the field back rather than the parameter, and reordering
        // would select from the previous value.
        GameController.instance.Game_Language = language;
        // Persists the raw parameter under the key "language". That is the same string Get later
        // tests against its case labels whenever it resolves from Game_Language.
        GameController.instance.save("language", language);
        // Mirrors the switch in Get. The two must stay in step so that a given stored name maps to
        // the same subclass on either path. Adding a language means a new subclass, a case here, a
        // case in Get's Game_Language switch and, if wanted, a case in the system-language switch.
        switch (GameController.instance.Game_Language)
        {
            case "Italiano":
                currentLang = new LangIT();
                break;

            case "Francese":
                currentLang = new LangFR();
                break;
            case "Tedesco":
                currentLang = new LangTE();
                break;
            case "Spagnolo":
                currentLang = new LangSP();
                break;
            // Unmatched names fall back to English here too, so Set("Inglese") and Set("English")
            // both end with a LangEN.
            default:
                currentLang = new LangEN();
                break;

        }


        // Records which panel to show after the scene change. The value is set on the controller
        // and also passed to save under "panelToOpen", and both happen before LoadScene is called.
        GameController.instance.PANEL_TO_OPEN = "Language";
        GameController.instance.save("panelToOpen", GameController.instance.PANEL_TO_OPEN);
        // Loading by name requires "World" to be in the build's scene list. Unity performs the
        // load on the next frame, so code that runs after this call in the current frame still
        // sees the old scene. currentLang is static and survives the load unchanged.
        SceneManager.LoadScene("World");



    }

    #endregion

    #region Fields

    // Language
    public abstract string Opzioni { get; }
    /// <summary>
    /// Each property below is one UI string, and adding a property here forces every nested
    /// subclass to override it before the project compiles. No value contains format placeholders,
    /// so any variable part shown next to one of these texts has to be joined on by the caller.
    /// </summary>
    public abstract string Musica { get; }
    public abstract string Suoni { get; }
    public abstract string Cambia_lingua { get; }
    public abstract string Si { get; }
    public abstract string No { get; }
    public abstract string Lingua { get; }
    public abstract string Italiano { get; }
    public abstract string Inglese { get; }
    public abstract string Francese { get; }
    public abstract string Tedesco { get; }
    public abstract string Spagnolo { get; }
    public abstract string Cancella_i_progressi { get; }
    public abstract string Deposito { get; }
    public abstract string Minigiochi { get; }
    public abstract string Prossimamente { get; }
    public abstract string Mappa { get; }
    public abstract string Terreni { get; }
    public abstract string Alberi { get; }
    public abstract string Magazzino { get; }
    public abstract string Fattoria { get; }
    public abstract string Mercato { get; }
    public abstract string Sala_Giochi { get; }
    public abstract string Negozio { get; }
    public abstract string Nuova_Ricetta { get; }
    public abstract string Livello { get; }
    public abstract string Livelli { get; }
    public abstract string Minuti { get; }
    public abstract string Secondi { get; }
    public abstract string Raccogli { get; }
    public abstract string Produci { get; }
    public abstract string In_Attesa { get; }
    public abstract string Ottieni { get; }
    public abstract string Completa { get; }
    /// <summary>
    /// Ends mid-phrase ("Levels of" in English) without a trailing space in every subclass, so the
    /// words that complete it come from outside this string.
    /// </summary>
    public abstract string Livelli_Di { get; }
    public abstract string Gioca { get; }
    /// <summary>
    /// Also a phrase fragment. Spacing differs per subclass: the English value ends in a space,
    /// while the Italian, French, German and Spanish values do not.
    /// </summary>
    public abstract string Gioca_a { get; }
    public abstract string Vuoi_scartare { get; }
    public abstract string Prossimo_cliente { get; }
    public abstract string Ricevi_ora { get; }
    public abstract string Clienti { get; }
    public abstract string Riscuoti { get; }
    public abstract string Raddoppia { get; }
    public abstract string Cucina { get; }
    public abstract string Completato { get; }
    public abstract string Vai_agli_ordini { get; }
    /// <summary>
    /// Ends with the preposition and no trailing space in every subclass; the object of the phrase
    /// is not part of the string.
    /// </summary>
    public abstract string Non_ci_sono_ordini { get; }
    public abstract string Congratulazioni { get; }
    /// <summary>
    /// Every subclass ends this value with a space, so text appended directly after it stays
    /// separated from the phrase.
    /// </summary>
    public abstract string Hai_raggiunto { get; }
    public abstract string Continua { get; }
    public abstract string Benvenuto { get; }
    public abstract string Complimenti { get; }
    /// <summary>
    /// Tutorial_1 to Tutorial_9 and Tutorial_Panel_0 to Tutorial_Panel_4 are full-sentence
    /// messages. Within each subclass, the index in the name identifies one message, and the same
    /// index carries the same message across languages; for example, Tutorial_Panel_0 introduces
    /// the storage in all five.
    /// </summary>
    public abstract string Tutorial_1 { get; }
    public abstract string Tutorial_2 { get; }
    public abstract string Tutorial_3 { get; }
    public abstract string Tutorial_4 { get; }
    public abstract string Tutorial_5 { get; }
    public abstract string Tutorial_6 { get; }
    public abstract string Tutorial_7 { get; }
    public abstract string Tutorial_8 { get; }
    public abstract string Tutorial_9 { get; }
    public abstract string Tutorial_Panel_0 { get; }
    public abstract string Tutorial_Panel_1 { get; }
    public abstract string Tutorial_Panel_2 { get; }
    public abstract string Tutorial_Panel_3 { get; }
    public abstract string Tutorial_Panel_4 { get; }
    #endregion

    /// <summary>
    /// English texts, and also the default that both Get and Set fall back to when no case matches,
    /// so this is the subclass any unrecognized input reaches. Like its siblings it has no fields,
    /// and every property returns a constant literal, so any two instances behave identically.
    /// </summary>
    public class LangEN : Language
    {
        /// <summary>
        /// The empty public constructor lets outside code create Language.LangEN directly,
        /// bypassing Get. Such an instance is not stored in currentLang and does not change what
        /// Get returns.
        /// </summary>
        public LangEN() { }

        public override string Opzioni => "Options";
        public override string Musica => "Music";
        public override string Suoni => "Sounds";
        public override string Cambia_lingua => "Change language";
        public override string Si => "Yes";
        public override string No => "No";
        public override string Lingua => "Language";
        public override string Italiano => "Italian";
        public override string Inglese => "English";
        public override string Francese => "French";
        public override string Tedesco => "German";
        public override string Spagnolo => "Spanish";
        public override string Cancella_i_progressi => "Cancel your progress";
        public override string Deposito => "Storage";
        public override string Minigiochi => "Minigames";
        public override string Prossimamente => "Coming soon...";
        public override string Mappa => "Map";
        public override string Terreni => "Land";
        public override string Alberi => "Trees";
        public override string Magazzino => "Warehouse";
        public override string Fattoria=> "Farm";
        public override string Mercato => "Market";
        public override string Sala_Giochi => "Game room";
        public override string Negozio => "Shop";
        public override string Nuova_Ricetta => "New recipe";
        public override string Livello => "Level";
        public override string Livelli => "Levels";
        public override string Minuti => "Minutes";
        public override string Secondi => "Seconds";
        public override string Raccogli => "Collect";
        public override string Produci => "Produce";
        public override string In_Attesa => "Waiting for...";
        public override string Ottieni => "Get";
        public override string Completa => "Complete";
        public override string Livelli_Di => "Levels of";
        public override string Gioca => "Play!";
        /// <summary>
        /// Unlike Gioca_a in the other four subclasses, this value keeps a trailing space.
        /// </summary>
        public override string Gioca_a => "Play ";
        public override string Vuoi_scartare => "Do you want to discard?";
        public override string Prossimo_cliente => "Next client";
        public override string Ricevi_ora => "Receive now";
        public override string Clienti => "Clients";
        public override string Riscuoti => "Racking";
        public override string Raddoppia => "Doubles!";
        public override string Cucina => "Kitchen";
        public override string Completato => "Completed";
        public override string Vai_agli_ordini => "Go to the orders";
        public override string Non_ci_sono_ordini => "There are no orders for";
        public override string Congratulazioni => "Congratulations";
        /// <summary>
        /// The trailing space is part of the literal, matching the other subclasses.
        /// </summary>
        public override string Hai_raggiunto => "You have reached the level ";
        public override string Continua => "Continue";

        /// <summary>
        /// Paragraph-length texts start here. Each is a single literal without line breaks, so
        /// wrapping is left to whatever displays it.
        /// </summary>
        public override string Benvenuto => "Welcome to minimapp, I'm a minim and I'll explain how to take the first steps. to start the game with the orders: to do so you can play the many minigames or sow the plants and collect the success of hard work!";
        public override string Complimenti => "Congratulations you have completed the tutorial! Now you have to fulfill the orders and manage your Minimapp better. Good fun!";

        /// <summary>
        /// Tutorial_1 in every subclass refers to the orders button, and Tutorial_8 and Tutorial_9
        /// refer to on-screen controls as "here"; the strings themselves carry no reference to
        /// which control that is.
        /// </summary>
        public override string Tutorial_1 => "Here is the order button, here you can see the missions of the game. satisfy them to level up!";

        public override string Tutorial_2 => "to complete the blue orders you have to play a minigame, what are you waiting for?";

        public override string Tutorial_3 => "congratulations you completed the first order! collect the reward in coins and experience";

        public override string Tutorial_4 => "to complete the orders of the farm you have to collect some grain, I'll show you how it's done!";

        public override string Tutorial_5 => "congratulations you completed the second order! collect the reward in coins and experience";

        public override string Tutorial_6 => "click 3 times on the icon to sow 3 plants of wheat!";

        public override string Tutorial_7 => "slide the finger to join the plants and collect the grain. you can scroll up, down, right and left!";

        public override string Tutorial_8 => "here is the key to continue the game, by clicking here you will see the orders to be satisfied!";

        public override string Tutorial_9 => "when you complete an order you can run to collect the reward by clicking here";

        public override string Tutorial_Panel_0 => "This is the storage, here you will find all the products you can sell.";

        public override string Tutorial_Panel_1 => "Here are all the minigames, here you can choose what game to play!";

        public override string Tutorial_Panel_2 => "Here we are in the shop, here you can choose the minim you prefer or customize your map!";

        public override string Tutorial_Panel_3 => "this is the market, here you can cook tasty recipes to complete orders!";

        public override string Tutorial_Panel_4 => "here is your farm, here you can sow and collect plants to meet orders";
    }

    /// <summary>
    /// Italian texts, chosen for Game_Language "Italiano" or SystemLanguage.Italian. This
    /// subclass's Italiano, Francese, Tedesco and Spagnolo values are exactly the keys tested in
    /// Get and Set. Other subclasses' language-name values are not: LangEN.Italiano is "Italian",
    /// which Set would map to English.
    /// </summary>
    public class LangIT : Language
    {
        /// <summary>
        /// Stateless like the other subclasses, so replacing the cached instance with a fresh one
        /// in Set loses nothing.
        /// </summary>
        public LangIT() { }

        public override string Opzioni => "Opzioni";
        public override string Musica => "Musica";
        public override string Suoni => "Suoni";
        public override string Cambia_lingua => "Cambia lingua";
        public override string Si => "Si";
        public override string No => "No";
        public override string Lingua => "Lingua";
        /// <summary>
        /// Identical to the "Italiano" case label, so this value passed to Set selects LangIT.
        /// </summary>
        public override string Italiano => "Italiano";
        public override string Inglese => "Inglese";
        public override string Francese => "Francese";
        public override string Tedesco => "Tedesco";
        public override string Spagnolo => "Spagnolo";
        public override string Cancella_i_progressi => "Cancella i progressi";
        public override string Deposito => "Deposito";
        public override string Minigiochi => "Minigiochi";
        public override string Prossimamente => "Prossimamente...";
        public override string Mappa => "Mappa";
        public override string Terreni => "Terreni";
        public override string Alberi => "Alberi";
        public override string Magazzino => "Magazzino";
        public override string Fattoria => "Fattoria";
        public override string Mercato => "Mercato";
        public override string Sala_Giochi => "Sala giochi";
        public override string Negozio => "Negozio";
        public override string Nuova_Ricetta => "Nuova ricetta";
        public override string Livello => "Livello";
        public override string Livelli => "Livelli";
        public override string Minuti => "Minuti";
        public override string Secondi => "Secondi";
        public override string Raccogli => "Raccogli";
        public override string Produci => "Produci";
        public override string In_Attesa => "In attesa...";
        public override string Ottieni => "Ottieni";
        public override string Completa => "Completa";
        public override string Livelli_Di => "Livelli di";
        public override string Gioca => "Gioca!";
        /// <summary>
        /// No trailing space here, unlike the English value of Gioca_a.
        /// </summary>
        public override string Gioca_a => "Gioca a";
        public override string Vuoi_scartare => "Vuoi scartare l'ordine?";
        public override string Prossimo_cliente => "Prossimo cliente";
        public override string Ricevi_ora => "Ricevi ora";
        public override string Clienti => "Clienti";
        public override string Riscuoti => "Riscuoti";
        public override string Raddoppia => "Raddoppia!";
        public override string Cucina => "Cucina";
        public override string Completato => "Completato";
        public override string Vai_agli_ordini => "Vai agli ordini";
        public override string Non_ci_sono_ordini => "Non ci sono ordini per";
        public override string Congratulazioni => "Congratulazioni";
        /// <summary>
        /// Trailing space kept, consistent with the other subclasses.
        /// </summary>
        public override string Hai_raggiunto => "Hai raggiunto il livello ";
        public override string Continua => "Continua";

        public override string Benvenuto => "Benvenuto in minimapp, io sono un minim e ti spiegherò come muovere i primi passi. per proseguire nel gioco dovrai soddisfare degli ordini: per farlo puoi giocare ai tanti minigiochi oppure potrai seminare le piante e riscuotere il successo del duro lavoro!";
        public override string Complimenti => "Complimenti hai completato il tutorial! Ora c0ntinua a soddisfare gli ordini e gestisci al meglio la tua Minimapp. Buon divertimento!";

        public override string Tutorial_1 => "Ecco il bottone degli ordini, qui potrai vedere le missioni del gioco. soddisfale per salire di livello!";

        public override string Tutorial_2 => "per completare gli ordini di colore blu devi giocare ad un minigioco, cosa aspetti?";

        public override string Tutorial_3 => "complimenti hai completato il primo ordine! riscuoti la ricompensa in monete ed esperienza";

        public override string Tutorial_4 => "per completare gli ordini della fattoria devi raccogliere del grano, ti faccio vedere come si fa!";

        public override string Tutorial_5 => "complimenti hai completato il secondo ordine! riscuoti la ricompensa in monete ed esperienza";

        public override string Tutorial_6 => "clicca 3 volte sull'icona per seminare 3 piante di grano!";

        public override string Tutorial_7 => "scorri il dito per unire le piante e raccogliere del grano. puoi scorrere in  alto, in basso, a destra e a sinistra!";

        public override string Tutorial_8 => "ecco il bottone fondamentale per proseguire nel gioco, cliccando qui vedrai gli ordini da soddisfare!";

        public override string Tutorial_9 => "quando completi un ordine puoi correre a riscuotere la ricompensa cliccando qui";

        public override string Tutorial_Panel_0 => "Questo è il deposito, qui troverai tutti i prodotti che potrai vendere.";

        public override string Tutorial_Panel_1 => "ecco tutti i minigiochi, qui potrai scegliere a che gioco giocare!";

        public override string Tutorial_Panel_2 => "eccoci nel negozio, qui potrai scegliere il minim che preferisci o personalizzare la tua mappa!";

        public override string Tutorial_Panel_3 => "questo è il mercato, qui potrai cucinare gustose ricette per completare gli ordini!";

        public override string Tutorial_Panel_4 => "ecco la tua fattoria, qui potrai seminare e raccogliere le piante per soddisfare gli ordini";
    }
    /// <summary>
    /// French texts, chosen for Game_Language "Francese" or SystemLanguage.French. It overrides the
    /// same full set of abstract properties as the other four subclasses.
    /// </summary>
    public class LangFR : Language
    {
        public LangFR() { }

        public override string Opzioni => "Options";
        public override string Musica => "Musique";
        public override string Suoni => "Sons";
        public override string Cambia_lingua => "Changer de langue";
        public override string Si => "Oui";
        public override string No => "No";
        public override string Lingua => "Langue";
        public override string Italiano => "Italien";
        public override string Inglese => "Anglais";
        /// <summary>
        /// "Francais" is not the key "Francese", so passing this displayed name to Set would select
        /// English rather than French.
        /// </summary>
        public override string Francese => "Francais";
        public override string Tedesco => "Allemand";
        public override string Spagnolo => "Espagnol";
        public override string Cancella_i_progressi => "Les progres sont annules";
        public override string Deposito => "Depot";
        public override string Minigiochi => "Mini-jeaux";
        public override string Prossimamente => "Bientot...";
        public override string Mappa => "Carte";
        public override string Terreni => "Terre";
        public override string Alberi => "Arbres";
        public override string Magazzino => "Entrepot";
        public override string Fattoria => "Ferme";
        public override string Mercato => "Marche";
        public override string Sala_Giochi => "Salle de jeux";
        public override string Negozio => "Boutique";
        public override string Nuova_Ricetta => "Nouvelle recette";
        public override string Livello => "Niveau";
        public override string Livelli => "Niveaux";
        public override string Minuti => "Minutes";
        public override string Secondi => "Secondes";
        public override string Raccogli => "Recueillir";
        public override string Produci => "Produire";
        public override string In_Attesa => "En attente...";
        public override string Ottieni => "Obtenir";
        public override string Completa => "Complete";
        public override string Livelli_Di => "Niveau de";
        public override string Gioca => "Jeux!";
        public override string Gioca_a => "Jouver un";
        public override string Vuoi_scartare => "Voulez-vous eliminer la commande?";
        public override string Prossimo_cliente => "Client suivant";
        public override string Ricevi_ora => "Recevoir maintenant";
        public override string Clienti => "Clientele";
        public override string Riscuoti => "Racking";
        public override string Raddoppia => "Double!";
        public override string Cucina => "Cuisine";
        public override string Completato => "Termine";
        public override string Vai_agli_ordini => "Alle aux commandes";
        public override string Non_ci_sono_ordini => "Il n'y a pas de commandes pour";
        public override string Congratulazioni => "Felicitations";
        /// <summary>
        /// Trailing space kept so an appended value stays separated from the phrase.
        /// </summary>
        public override string Hai_raggiunto => "Vous avez atteint le niveau ";
        public override string Continua => "Continue";

        public override string Benvenuto => "Bienvenue sur minimapp, je suis un minim et je vais vous expliquer comment faire les premiers pas. pour commencer le jeu avec les commandes: pour ce faire, vous pouvez jouer aux nombreux mini-jeux ou gagner les plantes et recueillir le succès du travail acharné!";
        public override string Complimenti => "Félicitations, vous avez terminé le tutoriel! Maintenant, vous devez remplir les commandes et gérer votre Minimapp mieux. Amusez-vous!";

        public override string Tutorial_1 => "Voici le bouton de commande, ici vous pouvez voir les missions du jeu. les satisfaire de monter en niveau!";

        public override string Tutorial_2 => "pour compléter les ordres bleus, vous devez jouer à un mini-jeu, qu'attendez-vous?";

        public override string Tutorial_3 => "Félicitations, vous avez terminé la première commande! recueillir la récompense en pièces et en expérience";

        public override string Tutorial_4 => "pour compléter les commandes de la ferme, vous devez collecter du grain, je vais vous montrer comment c'est fait!";

        public override string Tutorial_5 => "Félicitations, vous avez terminé la deuxième commande! recueillir la récompense en pièces et en expérience";

        public override string Tutorial_6 => "Cliquez 3 fois sur l'icône pour semer 3 plants de blé!";

        public override string Tutorial_7 => "Faites glisser le doigt pour rejoindre les plantes et ramasser le grain. vous pouvez faire défiler vers le haut, le bas, la droite et la gauche!";

        public override string Tutorial_8 => "voici la clé pour continuer le jeu, en cliquant ici vous verrez les commandes à satisfaire!";

        public override string Tutorial_9 => "Lorsque vous terminez une commande, vous pouvez courir pour récupérer la récompense en cliquant ici";

        public override string Tutorial_Panel_0 => "Ceci est le dépôt, vous trouverez ici tous les produits que vous pouvez vendre.";

        public override string Tutorial_Panel_1 => "Voici tous les mini-jeux, ici vous pouvez choisir quel jeu jouer!";

        public override string Tutorial_Panel_2 => "Ici nous sommes dans la boutique, ici vous pouvez choisir le minim que vous préférez ou personnaliser votre carte!";

        public override string Tutorial_Panel_3 => "c'est le marché, ici vous pouvez cuisiner de délicieuses recettes pour compléter les commandes!";

        public override string Tutorial_Panel_4 => "voici votre ferme, ici vous pouvez semer et ramasser des plantes pour répondre aux commandes";
    }
    /// <summary>
    /// German texts, chosen for Game_Language "Tedesco" or SystemLanguage.German.
    /// </summary>
    public class LangTE : Language
    {
        public LangTE() { }

        public override string Opzioni => "Optionen";
        public override string Musica => "Musik";
        public override string Suoni => "Klange";
        public override string Cambia_lingua => "Andere die Sprache";
        public override string Si => "Ja";
        public override string No => "Nein";
        public override string Lingua => "Sprache";
        public override string Italiano => "Italienisch";
        public override string Inglese => "Englisch";
        public override string Francese => "Franzosisch";
        /// <summary>
        /// "Deutsch" differs from the key "Tedesco"; given to Set, it would fall through to LangEN.
        /// </summary>
        public override string Tedesco => "Deutsch";
        public override string Spagnolo => "Spanisch";
        public override string Cancella_i_progressi => "Iosche die daten";
        public override string Deposito => "Anzahlung";
        public override string Minigiochi => "Minigames";
        public override string Prossimamente => "Bald...";
        public override string Mappa => "Karte";
        public override string Terreni => "Land";
        public override string Alberi => "Baume";
        public override string Magazzino => "Lager";
        public override string Fattoria => "Bauernhof";
        public override string Mercato => "Markt";
        public override string Sala_Giochi => "Spielzimmer";
        public override string Negozio => "Geschaft";
        public override string Nuova_Ricetta => "Neues rezept";
        public override string Livello => "Ebene";
        public override string Livelli => "Ebenen";
        public override string Minuti => "Minuten";
        public override string Secondi => "Sekunden";
        public override string Raccogli => "Sammeln";
        public override string Produci => "Produzieren";
        public override string In_Attesa => "Warten...";
        public override string Ottieni => "Erhalten";
        public override string Completa => "Voll";
        public override string Livelli_Di => "Ebenen von";
        public override string Gioca => "Spiele!";
        public override string Gioca_a => "A spielen";
        public override string Vuoi_scartare => "Die bestellung verwerfen?";
        public override string Prossimo_cliente => "Nachster kunde";
        public override string Ricevi_ora => "Empfange jetzt";
        public override string Clienti => "Kundschaft";
        public override string Riscuoti => "Abstich";
        public override string Raddoppia => "Doppel!";
        public override string Cucina => "Kochen";
        public override string Completato => "Fertiggestellt";
        public override string Vai_agli_ordini => "Geh zu den bestellungen";
        public override string Non_ci_sono_ordini => "Es gibt keine bestellungen fur";
        public override string Congratulazioni => "Gluckwunsche";
        /// <summary>
        /// Ends in a space like the other Hai_raggiunto values.
        /// </summary>
        public override string Hai_raggiunto => "Du hast das Level erreicht ";
        public override string Continua => "Fortsetzung";

        public override string Benvenuto => "Willkommen bei minimapp, ich bin minim und ich werde erklären, wie man die ersten Schritte macht. um das Spiel mit den Aufträgen zu beginnen: Dazu kannst du die vielen Minispiele spielen oder die Pflanzen gewinnen und den Erfolg harter Arbeit sammeln!";
        public override string Complimenti => "Herzlichen Glückwunsch, Sie haben das Tutorial abgeschlossen! Jetzt müssen Sie die Aufträge erfüllen und Ihre Minimapp besser verwalten. Auf Wiedersehen!";

        public override string Tutorial_1 => "Hier ist der Bestellknopf, hier können Sie die Missionen des Spiels sehen. erfülle sie, um aufzusteigen!";

        public override string Tutorial_2 => "Um die blauen Befehle zu vervollständigen musst du ein Minispiel spielen, worauf wartest du?";

        public override string Tutorial_3 => "Herzlichen Glückwunsch, Sie haben die erste Bestellung abgeschlossen! sammle die Belohnung in Münzen und Erfahrung";

        public override string Tutorial_4 => "Um die Aufträge der Farm zu erfüllen, musst du etwas Getreide sammeln, ich zeige dir, wie es gemacht wird!";

        public override string Tutorial_5 => "Glückwunsch, du hast die zweite Bestellung abgeschlossen! sammle die Belohnung in Münzen und Erfahrung";

        public override string Tutorial_6 => "Klicken Sie dreimal auf das Symbol, um 3 Pflanzen Weizen zu säen!";

        public override string Tutorial_7 => "7Schieben Sie den Finger, um die Pflanzen zu verbinden und das Korn zu sammeln. Sie können nach oben, unten, rechts und links scrollen!";

        public override string Tutorial_8 => "Hier ist der Schlüssel, um das Spiel fortzusetzen, indem du hier klickst, siehst du die Bestellungen, um zufrieden zu sein!";

        public override string Tutorial_9 => "Wenn Sie eine Bestellung abschließen, können Sie die Belohnung abholen, indem Sie hier klicken";

        public override string Tutorial_Panel_0 => "Dies ist die Einzahlung, hier finden Sie alle Produkte, die Sie verkaufen können.";

        public override string Tutorial_Panel_1 => "Hier sind alle Minispiele, hier können Sie wählen, welches Spiel Sie spielen möchten!";

        public override string Tutorial_Panel_2 => "Hier sind wir im Shop, hier können Sie die von Ihnen bevorzugte Minimierung wählen oder Ihre Karte anpassen!";

        public override string Tutorial_Panel_3 => "das ist der Markt, hier können Sie leckere Rezepte kochen, um Bestellungen abzuschließen!";

        public override string Tutorial_Panel_4 => "Hier ist deine Farm, hier kannst du Pflanzen säen und sammeln, um Bestellungen zu erfüllen";
    }
    /// <summary>
    /// Spanish texts, chosen for Game_Language "Spagnolo" or SystemLanguage.Spanish.
    /// </summary>
    public class LangSP : Language
    {
        public LangSP() { }

        public override string Opzioni => "Opciones";
        public override string Musica => "Musica";
        public override string Suoni => "Sonidos";
        public override string Cambia_lingua => "Cambiar el idioma";
        public override string Si => "Si";
        public override string No => "No";
        public override string Lingua => "Idioma";
        /// <summary>
        /// Equal to the Italian key "Italiano", so unlike most language-name values outside LangIT,
        /// this one passed to Set selects LangIT.
        /// </summary>
        public override string Italiano => "Italiano";
        public override string Inglese => "Ingles";
        public override string Francese => "Frances";
        public override string Tedesco => "Aleman";
        /// <summary>
        /// "Espanol" is not the key "Spagnolo", so Set would treat it as unmatched and pick
        /// English.
        /// </summary>
        public override string Spagnolo => "Espanol";
        public override string Cancella_i_progressi => "Cancelar el progresso";
        public override string Deposito => "Deposito";
        public override string Minigiochi => "Minijuegos";
        public override string Prossimamente => "Pronto...";
        public override string Mappa => "Mapa";
        public override string Terreni => "Tierra";
        public override string Alberi => "Arboles";
        public override string Magazzino => "Almacen";
        public override string Fattoria => "Granja";
        public override string Mercato => "Mercado";
        public override string Sala_Giochi => "Sala de juegos";
        public override string Negozio => "Tienda";
        public override string Nuova_Ricetta => "Nueva receta";
        public override string Livello => "Nivel";
        public override string Livelli => "Niveles";
        public override string Minuti => "Acta";
        public override string Secondi => "Segundo";
        public override string Raccogli => "Recoger";
        public override string Produci => "Producir";
        public override string In_Attesa => "Esperando...";
        public override string Ottieni => "Obtener";
        public override string Completa => "Completo";
        public override string Livelli_Di => "Niveles de";
        public override string Gioca => "Jugar!";
        public override string Gioca_a => "Jugar un";
        public override string Vuoi_scartare => "Quieres descartar la orden?";
        public override string Prossimo_cliente => "Proximo cliente";
        public override string Ricevi_ora => "Recibir ahora";
        public override string Clienti => "Clientes";
        public override string Riscuoti => "Trasiego";
        public override string Raddoppia => "Dobles!";
        public override string Cucina => "Cocina";
        public override string Completato => "Terminado";
        public override string Vai_agli_ordini => "Ir a las ordenes";
        public override string Non_ci_sono_ordini => "No hay pedidos para";
        public override string Congratulazioni => "Felicitaciones";
        /// <summary>
        /// Trailing space kept, matching the other subclasses.
        /// </summary>
        public override string Hai_raggiunto => "Has alcanzado el nivel ";
        public override string Continua => "Seguido";

        /// <summary>
        /// Paragraph-length texts begin here, as in each sibling class; the tutorial indices below
        /// carry the same messages as the other subclasses.
        /// </summary>
        public override string Benvenuto => "Bienvenido a minimapp, soy un minim y explicaré cómo dar los primeros pasos. para comenzar el juego con las órdenes: ¡para poder jugar los muchos minijuegos o ganar las plantas y recoger el éxito del trabajo duro!";
        public override string Complimenti => "¡Felicitaciones por haber completado el tutorial! Ahora debe cumplir con los pedidos y administrar mejor su Minimapp. ¡Hola!";

        public override string Tutorial_1 => "Aquí está el botón de orden, aquí puedes ver las misiones del juego. satisfacerlos para subir de nivel!";

        public override string Tutorial_2 => "para completar las órdenes azules tienes que jugar un minijuego, ¿qué estás esperando?";

        public override string Tutorial_3 => "¡felicitaciones completaste el primer pedido! recoge la recompensa en monedas y experiencia";

        public override string Tutorial_4 => "para completar los pedidos de la granja tienes que recolectar un poco de grano, ¡te mostraré cómo se hace!";

        public override string Tutorial_5 => "¡felicitaciones completaste el segundo pedido! recoge la recompensa en monedas y experiencia";

        public override string Tutorial_6 => "haga clic 3 veces en el icono para sembrar 3 plantas de trigo!";

        public override string Tutorial_7 => "desliza el dedo para unir las plantas y recoger el grano. ¡puedes desplazarte hacia arriba, abajo, derecha e izquierda!";

        public override string Tutorial_8 => "¡Aquí está la clave para continuar el juego, al hacer clic aquí verá las órdenes para estar satisfecho!";

        public override string Tutorial_9 => "Cuando completes un pedido, puedes correr para recoger la recompensa haciendo clic aquí";

        public override string Tutorial_Panel_0 => "Este es el depósito, aquí encontrará todos los productos que puede vender.";

        public override string Tutorial_Panel_1 => "Aquí están todos los minijuegos, ¡aquí puedes elegir qué juego jugar!";

        public override string Tutorial_Panel_2 => "Aquí estamos en la tienda, aquí puedes elegir el mínimo que prefieras o personalizar tu mapa.";

        public override string Tutorial_Panel_3 => "este es el mercado, ¡aquí puedes cocinar recetas sabrosas para completar pedidos!";

        public override string Tutorial_Panel_4 => "aquí está tu granja, aquí puedes sembrar y recolectar plantas para cumplir con las órdenes";
    }
}
