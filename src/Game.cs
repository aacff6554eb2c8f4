using UnityEngine;

/// <summary>
/// A phase of the game (map, encounter, ...); Game holds the active one.
/// </summary>
public class GameState : MonoBehaviour
{
}

/// <summary>
/// The running game and its active game state.
/// </summary>
public class Game : MonoBehaviour
{
    [SerializeField]
    private GameState m_activeGameState;

    private static Game m_instance;

    public static Game Instance
    {
        get { return m_instance; }
    }

    public GameState ActiveGameState
    {
        get { return m_activeGameState; }
        set { m_activeGameState = value; }
    }

    private void Awake()
    {
        m_instance = this;
    }

    private void OnDestroy()
    {
        if (m_instance == this)
        {
            m_instance = null;
        }
    }
}
