// Stand-ins for the two components of the shooter kit that the level scene holds: the weapon
// script, whose haveWeapon gives the player that weapon, and the radar, switched by enabled.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
}

public class RadarSystem : MonoBehaviour
{
}
