/*
 * Publishes its latest instance statically; AddCoins adds to the player's gold total.
 */
using UnityEngine;

public class GameInterface : MonoBehaviour
{
    public static GameInterface gameInterface;

    void Awake()
    {
        gameInterface = this;
    }

    public void AddCoins(int coins)
    {
        PlayerManager.Instance.GoldNum += coins;
    }
}
