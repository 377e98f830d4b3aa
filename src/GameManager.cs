/// <summary>
/// Holds what outlives a scene: the dust level's selected area (0 the first, 1 the second).
/// </summary>
public class GameManager
{
    static GameManager instance;
    public static GameManager Instance
    {
        get
        {
            if (instance == null) instance = new GameManager();
            return instance;
        }
    }
    public int pslected;
}
