/*
 * Declares a public class that has no fields, properties or methods.
 */
namespace CreateBricks
{
    public class ZSCOTSetting
    {
    }

}
