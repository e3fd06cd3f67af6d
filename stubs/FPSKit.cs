// Stand-in for the FPS kit's player, weapon manager and weapon: only the fields the scripts read.
// The example moves them as the kit would (a zombie's blow, a shot).
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100;
}

public class PlayerWeapons : MonoBehaviour
{
    public WeaponBehavior CurrentWeaponBehaviorComponent;
}

public class WeaponBehavior : MonoBehaviour
{
    public int bulletsLeft;
    public int ammo;
}
