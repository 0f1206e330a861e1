/*
 * Main pre-game menu that routes Play to gameplay, Options to settings and CharacterSelect to the
 * character picker, with all handlers live only between enter and exit. Back asks for confirmation
 * before quitting the application.
 */
using UnityEngine;

public class PreGameState : GameState
{
    public PreGameState(GameStateID _id) : base(_id) {}

    public override void enter()
    {
        EventManager.StartListening(ValvorioEvent.Play, toPlay);

        EventManager.StartListening(ValvorioEvent.Back, promptToQuit);
        EventManager.StartListening(ValvorioEvent.Options, toOptions);

        EventManager.StartListening(ValvorioEvent.CharacterSelect, toCharacterSelect);

        base.enter();
    }

    public override void exit()
    {
        EventManager.StopListening(ValvorioEvent.Play, toPlay);

        EventManager.StopListening(ValvorioEvent.Back, promptToQuit);
        EventManager.StopListening(ValvorioEvent.Options, toOptions);

        EventManager.StopListening(ValvorioEvent.CharacterSelect, toCharacterSelect);

        base.exit();
    }

    void toPlay()
    {
        ValvorioGame.goToState(GameState.playGameState, false, false);
    }

    void toOptions()
    {
        ValvorioGame.goToState(GameState.optionsState, false, false);
    }

    void toCharacterSelect()
    {
        ValvorioGame.goToState(GameState.characterSelectState, false, false);
    }

    /// <summary>
    /// A new dialog is built on each Back press. Only its positive action quits, and the prompt
    /// text is picked at random from three lines.
    /// </summary>
    void promptToQuit()
    {
        ValvorioDialog d = new ValvorioDialog("UI-Icon-Check", "CANCEL");
        d.positiveEvent += quit;

        string[] randomMessages = {"Back to work?", "Giving up?", "Are you leaving?"};
            
        d.show("退出游戏", ArrayTools.getRandomFromArray<string>(randomMessages));
    }

    void quit()
    {
        Application.Quit();
    }
}
