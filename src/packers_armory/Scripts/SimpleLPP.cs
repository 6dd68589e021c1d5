/*
 * Names the two kinds of light probe volume: Fixed and Float.
 */
namespace SimpleLightProbePlacer
{
    public enum LightProbeVolumeType
    { 
        Fixed,
        Float
    }
}
