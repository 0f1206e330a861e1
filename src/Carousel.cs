using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A shop's row of cards, one per item, shown while its screen is active. A tap on a card centres
/// it; the centred card is the one the screen's Play acts on.
/// </summary>
public abstract class Carousel<TCard> : MonoBehaviour where TCard : MonoBehaviour {

    protected static TCard centred;
    private static Carousel<TCard> instance;

    private List<TCard> cards;

    protected abstract GameState screen { get; }

    protected abstract void addCards();

    protected abstract string describe(TCard _card);

    protected virtual void Awake() {
        instance = this;
        screen.enterStateEvent += show;
        screen.exitStateEvent += hide;
        gameObject.SetActive(false);
    }

    void OnDestroy() {
        screen.enterStateEvent -= show;
        screen.exitStateEvent -= hide;
        centred = null;
    }

    private void show() {
        if(cards == null) {
            cards = new List<TCard>();
            addCards();
        }
        gameObject.SetActive(true);
        redraw();
    }

    private void hide() {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Adds a card named after its item; the card of the selected item starts centred.
    /// </summary>
    protected TCard addCard(string _name, bool _isSelected) {
        GameObject card = new GameObject(_name);
        card.transform.parent = transform;
        card.AddComponent<UILabel>();
        cards.Add(card.AddComponent<TCard>());
        if(_isSelected) {
            centred = cards[cards.Count - 1];
        }
        return cards[cards.Count - 1];
    }

    public static void centre(TCard _card) {
        centred = _card;
        redrawCards();
    }

    protected static void redrawCards() {
        instance.redraw();
    }

    private void redraw() {
        foreach(TCard card in cards) {
            card.GetComponent<UILabel>().text = (card == centred ? "> " : "  ") + describe(card);
        }
    }
}
