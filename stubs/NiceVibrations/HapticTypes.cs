// Stand-in for NiceVibrations' HapticTypes.
namespace MoreMountains.NiceVibrations
{
    public enum HapticTypes
    {
        Selection,
        Success,
        Failure,
        MediumImpact,
        HeavyImpact
    }
}
