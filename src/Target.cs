using UnityEngine;

/// <summary>
/// A target in a pack. The weapon's shot sends ApplyDamage: the points go to the level score and to
/// the earnings, then the target goes and counts off targetSpawned, so the timed respawns can run.
/// </summary>
public class Target : MonoBehaviour
{
    public int points = 8;

    public void ApplyDamage(float damage)
    {
        GameManager game = FindObjectOfType<GameManager>();
        game.BullEyeScore += points;
        FindObjectOfType<ScoreManager>().AddScore(points);
        game.targetSpawned--;
        Destroy(gameObject);
    }
}
