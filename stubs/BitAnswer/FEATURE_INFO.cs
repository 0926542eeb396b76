// Stand-in for the BitAnswer SDK's FEATURE_INFO: the feature record GetFeatureInfo passes by ref; no caller reads a field.
using System.Runtime.InteropServices;

namespace Com.BitAnswer.Library
{
    [StructLayout(LayoutKind.Sequential)]
    public struct FEATURE_INFO
    {
    }
}
