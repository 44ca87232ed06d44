/*
 * Holds the game's play state and plays the death or success sound for the scene's one
 * GameManager, which is reached through SingeltonBase.Instance. The tests show mission completion
 * moving the state to LEVELCOMPLETE and the last-shot calls moving it to their animation states.
 */
using UnityEngine;

public class GameManager : SingeltonBase<GameManager>
{
    public enum GameState
    {
        PLAYING,
        LASTBULLETANIMATION,
        LASTGERNADEANIMATION,
        LEVELCOMPLETE
    }

    public enum SoundState
    {
        PLAYERDEATHSOUND,
        LEVELSUCCESSSOUND
    }

    /// <summary>
    /// The tests expect both a mission start and ResetCurrentMissionStats to set this back to
    /// false.
    /// </summary>
    public static bool isGameOver = false;

    // Set in the scene.
    public AudioSource playerDeathSound;
    public AudioSource levelSuccessSound;

    GameState currentGameState = GameState.PLAYING;

    public GameState GetCurrentGameState()
    {
        return currentGameState;
    }

    public void SetCurrentGameState(GameState state)
    {
        currentGameState = state;
    }

    public void ChangeState(GameState state)
    {
        SetCurrentGameState(state);
    }

    public void ChangeState(SoundState sound)
    {
        // Any value other than PLAYERDEATHSOUND plays the success sound, and a source that was
        // never set gives a NullReferenceException.
        if (sound == SoundState.PLAYERDEATHSOUND)
        {
            playerDeathSound.Play();
        }
        else
        {
            levelSuccessSound.Play();
        }
    }
}
