using UnityEngine;

/// <summary>
/// A bull's-eye under an animated parent. A hit scores, and the bull's-eye stays to be hit again.
/// </summary>
public class Bulleye : MonoBehaviour
{
    public int points = 10;

    public void ApplyDamage(float damage)
    {
        FindObjectOfType<GameManager>().BullEyeScore += points;
        FindObjectOfType<ScoreManager>().AddScore(points);
    }
}
