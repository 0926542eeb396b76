// The namespace of a helper that draws Clipper results; BLLGeoTools imports it and calls nothing in it.
namespace clsClipperDraw
{
}
