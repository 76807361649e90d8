using UnityEngine;
using UnityEngine.SceneManagement;

namespace gamemanager
{
    /// <summary>
    /// The Guns scene: the chosen gun is kept in GunNo, which GameManager.Awake reads to hand out
    /// only that gun in the next level.
    /// </summary>
    public class GunManager : MonoBehaviour
    {
        public static int GunNo;

        /// <summary>
        /// A gun button passes its number, 1 to 3; the menu opens again.
        /// </summary>
        public void SelectGun(int gun)
        {
            GunNo = gun;
            SceneManager.LoadScene("Menu");
        }
    }
}
