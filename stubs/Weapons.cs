// Stand-in for the first-person weapon asset: a gun the player does not have is not carried, and a
// shot takes a bullet and sends ApplyDamage to what it hits.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
    public int bulletsLeft;
    public int bulletsPerClip;
    public float damage = 1;

    void Start()
    {
        if (!haveWeapon) gameObject.SetActive(false);
    }

    public void Fire(GameObject hit)
    {
        if (bulletsLeft <= 0) return;
        bulletsLeft--;
        foreach (Component script in hit.components)
            script.GetType().GetMethod("ApplyDamage")?.Invoke(script, new object[] { damage });
    }
}

public class PlayerWeapons : MonoBehaviour
{
    public int firstWeapon;
}
