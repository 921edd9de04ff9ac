// Stand-in for the Unity ads package: it only gives src/'s "using UnityEngine.Advertisements;" a
// namespace to name. The game shows its ads through AdsManager.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}
